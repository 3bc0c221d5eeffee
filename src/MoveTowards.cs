/*
 * Walks this object toward target at a fixed speed while playing "walk", until its trigger touches
 * a collider tagged "Enemy"; after that it stands still playing "idle".
 */
using UnityEngine;

public class MoveTowards : MonoBehaviour {

    public Transform target;
    public float speed;
    private Animation anim;
    public bool Trig = false;
    // Use this for initialization
    void Start ()
    {
        anim = GetComponent<Animation>();
    }
	
	// Update is called once per frame
	void Update ()
    {

        if (Trig == false)
        {
            // Scaling by frame time makes speed units per second, and MoveTowards stops at the
            // target without overshooting.
            float step = speed * Time.deltaTime;
            anim.Play("walk");
            transform.position = Vector3.MoveTowards(transform.position, target.position, step);
        }
        
        if (Trig == true)
        {
            anim.Play("idle");
        }
    }
   
    void OnTriggerEnter (Collider col)
    {

        if (col.tag == "Enemy")
        {
            // Nothing here clears the flag, so the object stays idle from then on.
            Trig = true;
        }
    }
}
