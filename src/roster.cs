using UnityEngine;

public class roster : MonoBehaviour {
	public AnimationClip walkanimation;
	public AnimationClip runanimation;
	public AnimationClip idleanimation;

	private Animation animation; 

		// Use this for initialization
		void Start () {
		animation = GetComponent<Animation>();
	}
	
		// Update is called once per frame
		void Update () {
		// An already-playing clip is not rewound, so this keeps walk running.
		animation.Play ("walk");
	}
}
