/*
 * Plays the clip named "idle" on the attached Animation every frame.
 */
using UnityEngine;

public class chickenanimation : MonoBehaviour {

	private Animation animation;

	void Start () {

		animation = GetComponent<Animation>();
	
	}

	void Update () {

		animation.Play("idle");
			
	}
}
