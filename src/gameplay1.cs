/*
 * Runs one cat scene. Each frame it advances an on-screen clock and shows a drink prompt while the
 * cat is within one unit of the milk bowl; after milk1 is called it plays the eating animation.
 * Hitting or entering a layer 9 object adds 100 points to the PlayerPrefs key Totalscore and
 * briefly shows a score canvas, while layers 10 to 13 reveal room canvases. Start must run first
 * because it hides every canvas and caches the Animation component. Pausing works through
 * Time.timeScale, which also stalls the clock and the coroutines.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gameplay1 : MonoBehaviour {
	private int score;
	public int speed;
	public Canvas drink;
	public bool away;
	public GameObject milk;
	public AnimationClip drinkanimation;
	private Animation animation;
	private bool drunk;
	private bool scorecounter;
	private int totalscore;
	public Canvas scorecanvas ;
	public Text txtscore;
	public Text txttotalscore;
	public Text txtTime ;
	public float myTimer = 0.0f;
	private float newTimer = 1;

	public Canvas studyroomcanvas;
	public Canvas Drawnroomcanvas;
	public Canvas Lawndoorcanvas;
	public Canvas BedRoomacanvas;
	public Canvas PauseCanvas;
	public Transform milkBowl;
	private bool Drinking;
	public GameObject joystick;
	public AudioClip otherClip;
	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// Restores normal time, since OnPause may have left timeScale at 0 before restart reloaded
		// the scene.
		Time.timeScale = 1;

		// Each load of this scene resets the stored score to 0 before any hit can add to it.
		PlayerPrefs.SetInt("Totalscore",0);
		//get the Canvas component of sprite object
		drink = drink.GetComponent<Canvas> ();
		scorecanvas = scorecanvas.GetComponent<Canvas> ();
		drink.enabled = false;

		studyroomcanvas = studyroomcanvas.GetComponent<Canvas>();
		studyroomcanvas.enabled = false;

		Drawnroomcanvas = Drawnroomcanvas.GetComponent<Canvas>();
		Drawnroomcanvas.enabled = false;

		Lawndoorcanvas = Lawndoorcanvas.GetComponent<Canvas>();
		Lawndoorcanvas.enabled = false;

		BedRoomacanvas = BedRoomacanvas.GetComponent<Canvas>();
		BedRoomacanvas.enabled = false;

		PauseCanvas = PauseCanvas.GetComponent<Canvas>();
		PauseCanvas.enabled = false;

		animation = GetComponent<Animation>();

		scorecanvas.enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape))
			Application.LoadLevel("mainmenu");
		
		//check if cat is near milk
		var distance = Vector3.Distance(milkBowl.position,transform.position);
		
		// Time.deltaTime is scaled, so the clock stops while paused. The label shows whole
		// seconds, so 3.7 displays as 3.
		myTimer += Time.deltaTime;
		txtTime.text = Mathf.FloorToInt(myTimer).ToString();
		//if cat is near the milk and cat has not drank milk yet

		if (distance <= 1 && drunk == false) {

			// The prompt shows only before milk1 sets drunk, so it never returns after drinking
			// during this load.
			drink.enabled = true;
		
		}

		else {
			drink.enabled = false;
		}

		// Drinking stays true until BackToScene ends its wait, which keeps the joystick hidden
		// during the animation.
		if (Drinking) {
			//play drink animation
			animation.Play("cu_cat_60_A_eat");
			joystick.SetActive(false);
			StartCoroutine (BackToScene());
		}

	}
	IEnumerator waitfordestroy()
	{
		// The score canvas stays up for 0.8 seconds of scaled time after a scoring hit.
		yield return new WaitForSeconds(.8f);
		scorecanvas.enabled = false;

	}
	public void restart()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	public void Main_Menu()
	{
		Application.LoadLevel("Mainmenu"); 
	}
	//collision with other objects
	void OnCollisionEnter(Collision hit)
	{
			if (hit.gameObject.layer == 9) {
			// A drag of 0 marks an object that has not scored yet. Setting it to 1 below makes any
			// later hit push the object and play the clip instead. For example, the first hit
			// raises Totalscore from 0 to 100, and a second hit on the same object adds nothing.
			if(hit.gameObject.GetComponent<Rigidbody>().drag == 0)
			{

				int currentScore = PlayerPrefs.GetInt("Totalscore");
				PlayerPrefs.SetInt("Totalscore",currentScore + 100);
				totalscore = PlayerPrefs.GetInt("Totalscore");
				txtscore.text = totalscore.ToString();
				txttotalscore.text = totalscore.ToString();



				hit.gameObject.GetComponent<Rigidbody>().drag = 1;
				scorecanvas.enabled = true;
				StartCoroutine(waitfordestroy());
				


			}
		
		else
			{
				hit.rigidbody.AddForce (transform.forward * speed);
				AudioSource.PlayClipAtPoint(otherClip, transform.position);
			}
			}
		// Layers 10 to 13 each enable one room canvas, and only Start disables them again.
		if(hit.gameObject.layer == 10){
			Lawndoorcanvas.enabled = true;
		}

		if(hit.gameObject.layer == 11){
			studyroomcanvas.enabled = true;
		}

		if(hit.gameObject.layer == 12){
			BedRoomacanvas.enabled = true;
		}

		if(hit.gameObject.layer == 13){
			Drawnroomcanvas.enabled = true;
		}

		//enemy
		if (hit.gameObject.layer == 20) {
			//cat hit by enemy
			hit.rigidbody.AddForce (transform.forward * speed);
		}
	}

	//Without collider touch
	void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.layer == 9) {

				// This follows the same scoring rule as OnCollisionEnter, but a non-scoring hit
				// only plays the clip and gives no push.
				if(hit.gameObject.GetComponent<Rigidbody>().drag == 0)
				{
					int currentScore = PlayerPrefs.GetInt("Totalscore");
					PlayerPrefs.SetInt("Totalscore",currentScore + 100);
					totalscore = PlayerPrefs.GetInt("Totalscore");
					txtscore.text = totalscore.ToString();
					txttotalscore.text = totalscore.ToString();
					

					hit.gameObject.GetComponent<Rigidbody>().drag = 1;
					scorecanvas.enabled = true;
					StartCoroutine(waitfordestroy());
				}
			else
			{
				AudioSource.PlayClipAtPoint(otherClip, transform.position);
			}
			

			}

		if(hit.gameObject.layer == 10){
			Lawndoorcanvas.enabled = true;
		}
		
		if(hit.gameObject.layer == 11){
			studyroomcanvas.enabled = true;
		}
		
		if(hit.gameObject.layer == 12){
			BedRoomacanvas.enabled = true;
		}
		
		if(hit.gameObject.layer == 13){
			Drawnroomcanvas.enabled = true;
		}
		
		if (hit.gameObject.layer == 20) {

		}
	}

	public void studyRoomdoor1()
	{
		Application.LoadLevel("StudyRoom2");
	}

	public void drawnRoomdoor1()
	{
		Application.LoadLevel("DrwngRom2");
	}

	public void Lawnopen()
	{
		Application.LoadLevel("Lawn2");
	}

	public void bedroom()
	{
		Application.LoadLevel("BedRoom2");
	}
	//Milk
	public void milk1(){
		drunk = true;
		Drinking = true;
	}

	IEnumerator BackToScene()
	{
		// After three seconds of scaled time, the joystick comes back and the milk object is
		// hidden.
		yield return new WaitForSeconds(3);
		joystick.SetActive (true);
		milk.SetActive(false);
		Drinking = false;
	}

	public void OnPause(){
		joystick.SetActive (false);
		// A timeScale of 0 halts physics, the clock and the WaitForSeconds coroutines until
		// OnResume sets it back to 1.
		Time.timeScale = 0;
		PauseCanvas.enabled = true;

	}

	public void OnResume(){
		Time.timeScale = 1;
		joystick.SetActive (true);
		PauseCanvas.enabled = false;
	}
}
