/*
 * Drives a dog's animation and sound from its distance to one target and from a countdown. Each
 * frame, Update refreshes DogTrig through calcDistance. It then either faces the target, plays
 * "Attack" and loops otherClip, or stops the sound and picks a clip by the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class DogAnimation : MonoBehaviour {

	public AnimationClip walkanimation;
	public AnimationClip runanimation;
	public AnimationClip idleanimation;
	public AnimationClip liedownanimation;
	public AnimationClip standupanimation;
	public AnimationClip smellanimation;
	public AnimationClip howlanimation;
	private Animation animation;
	public AudioClip otherClip;
	private AudioSource audio;

	private bool DogTrig;
	public Transform other;

	public float myTimer = 100f;
	float newTimer = 1f;
	
	void Start()
	{
		animation=GetComponent<Animation>();
		audio = GetComponent<AudioSource> ();
	}
	
	void playClip()
	{
		if (!audio.isPlaying)
		{
			audio.clip=otherClip;
			audio.Play();
		}
		
	}
	void Update () {
		calcDistance();

		myTimer -= Time.deltaTime;
		if (DogTrig) {
			animation.Play ("Attack");
			transform.LookAt(other.position);
			playClip();
		}
		else
		{
			audio.Stop();

			// myTimer starts at 100 and is never reset. The first second falls to "Idled", then
			// "Rest" plays until 59, "Stund Up" for one second, eating until 10, then "Idled" for
			// good.
			if (myTimer < 99f && myTimer >59f) {
				animation.Play ("Rest");
			} else if (myTimer <= 59f && myTimer > 58f) {
				animation.Play ("Stund Up");
			} else if (myTimer < 58f && myTimer > 10f) {
				animation.Play ("start & End Eating");
			} else {
				animation.Play ("Idled");
			}
			}
		}

		void calcDistance()
		{
		if (other) {
			float dist = Vector3.Distance (other.position, transform.position);

			// The target counts as near within 10 units inclusive; if other is unset, DogTrig
			// keeps its last value.
			if (dist <= 10) {
				DogTrig = true;
			} else {
				DogTrig = false;
			}
		}
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
		}
	}

}
