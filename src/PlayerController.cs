/*
 * Moves and animates a legacy-Animation character from keyboard keys and CFInput buttons and axes.
 * Update runs only while not dead. It applies the upward jump drift, toggles walk or run, then
 * handles one movement direction per frame in priority forward, back, left, right, otherwise idle.
 * After that it checks jump and attack input. JumpProcess sets the jumping and jumpingNow flags
 * that Update reads, and Die stops all input handling.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour {

	private GameObject mainModel;

	public AnimationClip idleAnimation;
	public bool useIdleAnimation2;
	public AnimationClip idleAnimation2;
	public AnimationClip runAnimation;
	public bool useWalkAnimation;
	public AnimationClip walkAnimation;
	public bool walkIsDefault;
	public AnimationClip jumpAnimation;
	public AnimationClip dieAnimation;
	System.Random randIdle;
	bool chosenIdle;
	bool walking;
	bool turningR;
	bool turningL;
	bool jumping;
	bool jumpingNow;
	bool Running;
	/// <summary>
	/// Static, so every PlayerController shares one value; while any of the three is true, forward
	/// movement and the Space-key jump are blocked.
	/// </summary>
	public static bool attack;
	public static  bool attack2;
	public static  bool attack3;
	bool going;
	bool dead;

	public float runSpeed = 1.7f;
	public float walkSpeed = 1.3f;
	public float runMaxAnimationSpeed = 1.0f;
	public float WalkMaxAnimationSpeed = 1.0f;
	public float backMaxAnimationSpeed = 1.0f;
	public float sprintAnimationSpeed = 1.5f;
	public float jumpSpeed = 7.0f;
	public float jumpHeight = 0.5f;
	public float delayBeforeJump;
	public float turnAnglePerSec = 90f;
	public float WaitAfterDeath = 1f;

	public string goForwardKey = "w";
	public string goBackwardKey = "s";
	public string turnLeftKey = "a";
	public string turnRightKey = "d";
	public string jumpKey = "space";
	public string walk_runChange = "f";


	bool isPlaying = true;

	void Start () {
		randIdle = new System.Random();
		if(walkIsDefault)
			Running = false;
	}

	void Update () {
		if (!dead) { 
			// jumpingNow is true only during the rising phase of JumpProcess, so this lifts the
			// character jumpSpeed units per second while gravity is off.
			if(jumpingNow)
				transform.Translate(0,jumpSpeed*Time.deltaTime,0);

			// Fire3 and the walk_runChange key both flip Running, so pressing both in one frame
			// cancels out.
			if(CFInput.GetButtonDown("Fire3"))
				Running = !Running;

			// && binds tighter than ||, so each axis test is grouped on its own and any single key
			// or axis condition is enough.
			if(CFInput.GetKey(KeyCode.W)|| Input.GetKey(KeyCode.W)||CFInput.GetAxis("Vertical")>0.1f&& CFInput.GetAxis("Vertical")>=0)
			{
				chosenIdle = false;
				going = true;
				// Only forward movement also checks the attack flags; backward and turning ignore
				// them.
				if (!walking && !attack && !attack2 && !attack3 && !jumping) {
					if(Running)
					{
						transform.GetComponent<Animation>().clip=runAnimation;
						transform.GetComponent<Animation>().Play();
						transform.Translate (0,0, runSpeed * Time.deltaTime);
					}
					else
					{
						transform.GetComponent<Animation>().clip=walkAnimation;
						transform.GetComponent<Animation>().Play();
						transform.Translate (0,0, walkSpeed * Time.deltaTime);

					}

				}
			}

			else if(CFInput.GetKey(KeyCode.S)|| Input.GetKey(KeyCode.S)||CFInput.GetAxis("Vertical")<-0.1f&& CFInput.GetAxis("Vertical")<=0)
			{

				chosenIdle = false;
				going = true;
				if(!walking && !jumping)
				{
					if(Running)
					{
						transform.GetComponent<Animation>().clip=runAnimation;
						transform.GetComponent<Animation>().Play();
						transform.Translate (0,0, -runSpeed * Time.deltaTime);

					}
					else if(!Running)
					{
						transform.GetComponent<Animation>().clip=walkAnimation;
						transform.GetComponent<Animation>().Play();
						transform.Translate (0,0, -walkSpeed * Time.deltaTime);
					}
				}
			}

			else if(CFInput.GetKey(KeyCode.A)|| Input.GetKey(KeyCode.A)||CFInput.GetAxis("Horizontal") < -0.1f && CFInput.GetAxis ("Horizontal") <= 0)
			{

				// Turning left or right still walks forward at the current speed while rotating
				// turnAnglePerSec degrees per second.
				chosenIdle = false;
				going = true;
				if(!walking && !jumping)
				{
					if(Running)
					{
						transform.GetComponent<Animation>().clip=runAnimation;
						transform.GetComponent<Animation>().Play();
						transform.Translate (0,0, runSpeed * Time.deltaTime);
						transform.Rotate(0,-turnAnglePerSec*Time.deltaTime,0);
					}
					else if(!Running)
					{
						transform.GetComponent<Animation>().clip=walkAnimation;
						transform.GetComponent<Animation>().Play();
						transform.Translate (0,0, walkSpeed * Time.deltaTime);
						transform.Rotate(0,-turnAnglePerSec*Time.deltaTime,0);
					}
				}
			}

			else if(CFInput.GetKey(KeyCode.D)|| Input.GetKey(KeyCode.D)||CFInput.GetAxis("Horizontal") > 0.1f && CFInput.GetAxis ("Horizontal") >= 0f)
			{

				chosenIdle = false;
				going = true;
				if(!walking && !jumping)
				{
					if(Running)
					{
						transform.GetComponent<Animation>().clip=runAnimation;
						transform.GetComponent<Animation>().Play();
						transform.Translate (0,0, runSpeed * Time.deltaTime);
						transform.Rotate(0,turnAnglePerSec*Time.deltaTime,0);
					}
					else if(!Running)
					{
						transform.GetComponent<Animation>().clip=walkAnimation;
						transform.GetComponent<Animation>().Play();
						transform.Translate (0,0, walkSpeed * Time.deltaTime);
						transform.Rotate(0,turnAnglePerSec*Time.deltaTime,0);
					}
				}
			}
			else
			{
				going = false;
				if(!turningR && !turningL && !jumping)
				{
					// chosenIdle makes the random choice between the two idle clips once per idle
					// spell; any movement or jump clears it, so the next idle picks again.
					if(useIdleAnimation2)
					{
						if(!chosenIdle)
						{
							int rand = randIdle.Next (2);
							if(rand == 0)
							{
								chosenIdle = true;
								transform.GetComponent<Animation>().clip=idleAnimation;
								transform.GetComponent<Animation>().Play();
							}
							else
							{
								chosenIdle = true;
								transform.GetComponent<Animation>().clip=idleAnimation2;
								transform.GetComponent<Animation>().Play();
							}
						}
					}
					else
					{
						transform.GetComponent<Animation>().clip=idleAnimation;
						transform.GetComponent<Animation>().Play();
					}
				}


			}



			if(CFInput.GetButton("Jump") && !jumping)
			{
				chosenIdle = false;
				transform.GetComponent<Animation>().clip = jumpAnimation;
				transform.GetComponent<Animation>().Play();
				StartCoroutine(JumpProcess());
			}




			// The Space key and the Jump button both start the same sequence, but only the key is
			// blocked by the attack flags.
			if(Input.GetKey(KeyCode.Space) && !attack && !attack2 && !attack3 && !jumping)
			{
				chosenIdle = false;
				transform.GetComponent<Animation>().clip = jumpAnimation;
				transform.GetComponent<Animation>().Play();
				StartCoroutine(JumpProcess());
			}

		
			// walk or run change here
			if (Input.GetKeyDown (walk_runChange)) {
				if(!Running)
				{
					Running = true;

				}
				else 
				{
					Running = false;
				}
			}

			// this for attacking
			if (CFInput.GetButtonDown ("Fire1") || Input.GetKeyDown (KeyCode.J)) {
					// isPlaying starts true and is only ever set to true, so each Fire1 or J press
					// crossfades to "attack".
					if(isPlaying){
					gameObject.GetComponent<Animation> ().CrossFade ("attack");
					isPlaying = true;
				} 
			}
		}
	} 
	
	public void Die()
	{
		// dead is set only once; later calls do nothing, and Update ignores all input from then
		// on.
		if(!dead)
		{
			dead = true;
			GetComponent<Animation>().clip = dieAnimation;
			GetComponent<Animation>().Play();
		}
	}

	/// <summary>
	/// jumping is set at once so no second jump can start. After delayBeforeJump the character
	/// rises with gravity off for jumpHeight seconds, then gets a small forward nudge and gravity
	/// back, and another jump is refused for jumpHeight*2 more seconds. With the defaults
	/// (jumpSpeed 7, jumpHeight 0.5) it rises about 3.5 units and is locked for 1.5 s plus the
	/// delay.
	/// </summary>
	IEnumerator JumpProcess()
	{
		jumping = true;
		yield return new WaitForSeconds(delayBeforeJump);
		jumpingNow = true;
		GetComponent<Rigidbody>().useGravity = false;
		yield return new WaitForSeconds(jumpHeight);
		transform.Translate (0,0, 10 * Time.deltaTime);
		GetComponent<Rigidbody>().useGravity = true;
		jumpingNow = false;
		yield return new WaitForSeconds(jumpHeight * 2);
		jumping = false;
	}
	
}
