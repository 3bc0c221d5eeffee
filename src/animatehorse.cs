/*
 * Runs a horse's idle routine by counting a timer down each frame and playing a clip chosen by
 * which ten-second band the timer falls in.
 */
using UnityEngine;

public class animatehorse : MonoBehaviour 
{
    public AnimationClip idleAnimation;
    public AnimationClip idle01Animation;
    public AnimationClip idle02Animation;
    public AnimationClip EatingAnimation;
    private Animation _animation;

   public float myTimer = 50;
    private float newTimer = 1f;
    
	// Use this for initialization
	void Start ()
    {
  
    }

    void Awake()
    {
       _animation = GetComponent<Animation>();
      
    }

    // Update is called once per frame
    void Update () 
    {
        myTimer -= Time.deltaTime;
        // Starting from 50, the timer spends about ten seconds in each band: Idlle, then Idle01,
        // Idle02 and Eating.
        if (myTimer < 50 && myTimer > 40)
        {
            _animation.Play("Idlle");
        }
       else if (myTimer < 40 && myTimer > 30)
        {
            _animation.Play("Idle01");
        }
        else  if (myTimer < 30 && myTimer > 20)
        {
            _animation.Play("Idle02");
        }
        else if (myTimer < 20 && myTimer > 10)
        {
            _animation.Play("Eating");
        }

        else 
        {
            _animation.Play("Idlle");
           
        }
    }
}
