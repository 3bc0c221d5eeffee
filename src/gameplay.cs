/*
 * Runs one level's rules for a cat that gathers points by knocking objects, drinks milk and opens
 * room doors. Awake sets the score goal from the stored level, and Start hides every canvas.
 * Update counts down the timer, shows the drink prompt near the bowl and watches for fail or
 * success. Collisions and triggers add 150 points to the stored Totalscore, which the door buttons
 * read to decide whether a room can be loaded. Fail, pause and success all freeze Time.timeScale,
 * and resume, next and Start set it back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gameplay : MonoBehaviour {


	private int score;
	public Transform milkBowl;
	public int speed;
	public Canvas drink;
	public GameObject milk;
	public AnimationClip drinkanimation;
	private Animation animation;

	bool drunk;

	bool scorecounter;

	int totalscore;
	public Canvas scorecanvas;
	public Text txtscore;
	public Text txttotalscore;

	// your objective window

	public Canvas objectivewind;

	// Failed window

	public Canvas failedwind;

	public float myTimer = 80f;
	float newTimer = 1f;
	public Text txtTime;

	public Canvas studyroomcanvas;
	public Canvas Drawnroomcanvas;
	public Canvas Lawndoorcanvas;
	public Canvas BedRoomacanvas;
	public Canvas PauseCanvas;
	public Canvas SuccessCanvas;

	bool Drinking;

	public GameObject CFPP_Controls;

	public AudioClip otherClip;

	int inputIndexLevel;
	int targetScore;
	int doorPresses;

	void Awake()
	{
		// PlayerPrefs.GetInt returns 0 when the key is absent, so a missing level falls to the
		// 12000 goal; level 7, for example, needs 8000.
		inputIndexLevel = PlayerPrefs.GetInt("CurrentLevel");
		print (inputIndexLevel);
		if (inputIndexLevel >= 1 && inputIndexLevel <= 5) {
			targetScore = 4000;
		} else if (inputIndexLevel >= 6 && inputIndexLevel <= 10) {
			targetScore = 8000;
				}
		else {
			targetScore = 12000;
		}
	}
	
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;

		// Time.timeScale survives scene loads, so a scene restarted from the frozen fail or pause
		// state would otherwise stay frozen.
		Time.timeScale = 1;

		if (doorPresses == 0) {

		}

		txttotalscore.text = PlayerPrefs.GetInt("Totalscore").ToString ();

		drink = drink.GetComponent<Canvas>();
		scorecanvas = scorecanvas.GetComponent<Canvas>();
		drink.enabled = false;

		objectivewind = objectivewind.GetComponent<Canvas>();
		objectivewind.enabled = false;

		failedwind = failedwind.GetComponent<Canvas>();
		failedwind.enabled = false;

		studyroomcanvas = studyroomcanvas.GetComponent<Canvas> ();
		studyroomcanvas.enabled = false;

		Drawnroomcanvas = Drawnroomcanvas.GetComponent<Canvas> ();
		Drawnroomcanvas.enabled = false;

		Lawndoorcanvas = Lawndoorcanvas.GetComponent<Canvas> ();
		Lawndoorcanvas.enabled = false;

		BedRoomacanvas = BedRoomacanvas.GetComponent<Canvas> ();
		BedRoomacanvas.enabled = false;

		animation = GetComponent<Animation>();
		scorecanvas.enabled = false;


		PauseCanvas = PauseCanvas.GetComponent<Canvas>();
		PauseCanvas.enabled = false;

		SuccessCanvas = SuccessCanvas.GetComponent<Canvas> ();
		SuccessCanvas.enabled = false;
	
	}

	
	void Update () {

		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("mainmenu");
		}
		float dis = Vector3.Distance (milkBowl.position, transform.position);

		// Once fewer than 1 second is left, the fail window shows and time stops; otherwise the
		// shown time is floored, so 79.6 reads "79".
		if (myTimer < 1) {

			failedwind.enabled = true;
						Time.timeScale = 0;
						CFPP_Controls.SetActive (false);

		} else {

			myTimer -= Time.deltaTime;
			int newTime = Mathf.FloorToInt (myTimer);

			txtTime.text = newTime.ToString ();
		}

		
		// drunk stays true after milk1, so the prompt never returns once the milk is taken.
		if (dis <= 1 && !drunk)
		{
			drink.enabled = true;
		}
		else
		{
			drink.enabled = false;
		}
		
		// A fresh BackToScene starts each frame while Drinking holds; the first one to finish,
		// about 3 s later, clears it.
		if (Drinking)
		{
		      animation.Play("cu_cat_60_A_eat");
			CFPP_Controls.SetActive(false);
			
			StartCoroutine(BackToScene());

		}

		// The goal must be strictly exceeded; totalscore changes only in the collision and trigger
		// handlers.
		if (totalscore > targetScore) {
			StartCoroutine (waitForLevelUp ());
		}

		
	}

	IEnumerator waitForLevelUp()
	{

		yield return new WaitForSeconds (1f);
		CFPP_Controls.SetActive (false);
		SuccessCanvas.enabled = true;
		Time.timeScale = 0;
	}

	public void next()
	{
		CFPP_Controls.SetActive (true);
		// Clears the stored score before the level is marked done and the selection scene loads.
		PlayerPrefs.SetInt ("Totalscore", 0);
		Time.timeScale = 1;
		mainmenu.isFree = false;
		LevelManger.ins.LevelCompleted (3);

		Application.LoadLevel ("LevelSelection");
	}


	IEnumerator hideobjectivewind()
	{
		yield return new WaitForSeconds(3f);
		objectivewind.enabled = false;

	}



	IEnumerator waitfordestroy()
	{

		yield return new WaitForSeconds(0.8f);
		scorecanvas.enabled = false;
		
		
	}
	public void restart()
	{
		allAds.unityAds ();
		Application.LoadLevel(Application.loadedLevel);
	}
	public void Main_Menu()
	{
		Application.LoadLevel("mainmenu");
	}

	void OnCollisionEnter(Collision hit)
	{
		totalscore =PlayerPrefs.GetInt("Totalscore");

		// On layer 9, a Rigidbody drag of 0 marks an object that has not yet scored. Hitting it
		// adds 150 (1350 becomes 1500, enough for a door) and sets drag to 1, so the same object
		// never scores twice. Later hits only push it and play otherClip.
		if (hit.gameObject.layer == 9 )
		{

			if(hit.gameObject.GetComponent<Rigidbody>().drag == 0f)
			{
				int newscore =PlayerPrefs.GetInt("Totalscore");
				PlayerPrefs.SetInt("Totalscore", newscore + 150);

				totalscore =PlayerPrefs.GetInt("Totalscore");
				txtscore.text = totalscore.ToString();
				
				PlayerPrefs.SetInt("Totalscore",totalscore);

				txttotalscore.text = totalscore.ToString();
				
				
				hit.gameObject.GetComponent<Rigidbody>().drag = 1f;

				scorecanvas.enabled = true;
				StartCoroutine(waitfordestroy());
				
			}
			else
			{
				hit.rigidbody.AddForce(transform.forward*speed);
				AudioSource.PlayClipAtPoint(otherClip,transform.position);
			}
			
		}
		
		
		// Layers 10 to 13 each show the canvas for one door; closing them is left to other code.
		if (hit.gameObject.layer == 10 )
		{
			
			Lawndoorcanvas.enabled = true;
		}
		if (hit.gameObject.layer == 11 )
		{
			
			studyroomcanvas.enabled = true;
		}
		if (hit.gameObject.layer == 12 )
		{
			
			BedRoomacanvas.enabled = true;
		}
		if (hit.gameObject.layer == 13 )
		{
			
			Drawnroomcanvas.enabled = true;
		}


		if (hit.gameObject.layer == 20)
		{
			
			hit.rigidbody.AddForce (transform.forward * speed);
		}        

	}
	
	void OnTriggerEnter(Collider hit)
	{
		// Same scoring as OnCollisionEnter for trigger colliders, except that an already-scored
		// object is not pushed.
		if (hit.gameObject.layer == 9)
		{
			
			if(hit.gameObject.GetComponent<Rigidbody>().drag == 0f)
			{
				int newscore =PlayerPrefs.GetInt("Totalscore");
				PlayerPrefs.SetInt("Totalscore", newscore + 150);
				
				totalscore =PlayerPrefs.GetInt("Totalscore");
				txtscore.text = totalscore.ToString();
				
				txttotalscore.text = totalscore.ToString();
				
				
				hit.gameObject.GetComponent<Rigidbody>().drag = 1f;

				scorecanvas.enabled = true;
				StartCoroutine(waitfordestroy());
				
			}
			else
			{
				AudioSource.PlayClipAtPoint(otherClip,transform.position);
			}
			
		}
		if (hit.gameObject.layer == 10 )
		{
			
			Lawndoorcanvas.enabled = true;
		}
		if (hit.gameObject.layer == 11 )
		{
			
			studyroomcanvas.enabled = true;
		}
		if (hit.gameObject.layer == 12 )
		{
			
			BedRoomacanvas.enabled = true;
		}
		if (hit.gameObject.layer == 13 )
		{
			
			Drawnroomcanvas.enabled = true;
		}

		if (hit.gameObject.layer == 20)
		{
			
		}

	}

	public void studyRoomdoor1()
	{
		allAds.adMobInt ();
		doorPresses++;

			score =PlayerPrefs.GetInt("Totalscore");

		// A door opens only with at least 1500 stored points and more than 10 seconds left;
		// otherwise the objective window shows for 3 seconds.
		if (score >= 1500 && myTimer>10) {

			txttotalscore.text = score.ToString();
			
			
			Application.LoadLevel ("StudyRoom");
			
		}else {
			objectivewind.enabled = true;
			
			StartCoroutine (hideobjectivewind ());
			
			
		}
		
		PlayerPrefs.SetInt ("Totalscore", score);

		}

	public void drawnRoomdoor1()
	{
		// Each door button calls a different ad method first, except bedroom, which calls none.
		allAds.leadboltAds ();
		doorPresses++;
		score =PlayerPrefs.GetInt("Totalscore");
		PlayerPrefs.SetInt ("Totalscore", score);

		if (score >= 1500 && myTimer>10) {

			txttotalscore.text = score.ToString();

			
			Application.LoadLevel ("DrwngRom");
			
		}else {
			objectivewind.enabled = true;
			
			StartCoroutine (hideobjectivewind ());
			
			
		}
		PlayerPrefs.SetInt ("Totalscore", score);


	}

	public void Lawnopen()
	{
		allAds.appLovinAd ();


		doorPresses++;
			score =PlayerPrefs.GetInt("Totalscore");
		if (score >= 1500 && myTimer>10) {

			txttotalscore.text = score.ToString();

			
			Application.LoadLevel ("Lawn");

		}else {
			objectivewind.enabled = true;
			
			StartCoroutine (hideobjectivewind ());
			
			
		}
		PlayerPrefs.SetInt ("Totalscore", score);


	}
	public void bedroom()
	{
		doorPresses++;
		score =PlayerPrefs.GetInt("Totalscore");
		if (score >= 1500 && myTimer>10) {

			txttotalscore.text = score.ToString();
			
			
			Application.LoadLevel ("BedRoom");

		}else {
			objectivewind.enabled = true;
			
			StartCoroutine (hideobjectivewind ());
			
		}
		
		PlayerPrefs.SetInt ("Totalscore", score);

	}

	public void milk1()
	{
		// Both flags are set together: drunk hides the prompt for good, and Drinking drives the
		// eating animation until BackToScene clears it.
		drunk = true;
		Drinking = true;
	}
	
	IEnumerator BackToScene()
	{

		// After 3 s, BackToScene gives back control, hides the milk object and ends the drinking
		// state.
		yield return new WaitForSeconds(3f);
		CFPP_Controls.SetActive(true);
		milk.SetActive(false);
		Drinking = false;
	}

	// onPause and Onresume for Pausing Game


	public void OnPause()
	{
		// Pausing hides the on-screen controls and stops time; OnResume undoes both and hides the
		// pause canvas.
		CFPP_Controls.SetActive(false);
		Time.timeScale = 0;
		PauseCanvas.enabled = true;
	}

	public void OnResume()
	{
		
		Time.timeScale = 1;
		CFPP_Controls.SetActive(true);
		PauseCanvas.enabled = false;
	}
}
