using UnityEngine;

public class followcamera : MonoBehaviour {

	public Transform target;
	public float speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// MoveTowards never overshoots. For example, speed 6 at 60 fps moves at most 0.1 units per
		// frame.
		float step = speed * Time.deltaTime;

		transform.position = Vector3.MoveTowards (transform.position, target.position, step);
	
	}
}
