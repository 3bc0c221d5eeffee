using UnityEngine;


/// <summary>
/// Empty behaviour; attaching it adds nothing to the object.
/// </summary>
public class backBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {

	}
}
