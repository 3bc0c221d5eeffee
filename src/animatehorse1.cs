using UnityEngine;

public class animatehorse1 : MonoBehaviour
{
    public AnimationClip idleAnimation;
    public AnimationClip idle01Animation;
    public AnimationClip idle02Animation;
    public AnimationClip SleepAnimation;
    public AnimationClip lieDownAnimation;
    public AnimationClip StandupAnimation;

    private Animation _animation;

    public float myTimer = 50;
    private float newTimer = 1f;

    // Use this for initialization
    void Start()
    {

    }

    void Awake()
    {
        _animation = GetComponent<Animation>();

    }

    // Update is called once per frame
    void Update()
    {
        // Counting down from 50, this runs eating until 40, Idle, two seconds lying down, sleep until
        // 20, two seconds standing up, then eating until 10.
        myTimer -= Time.deltaTime;
        if (myTimer < 50 && myTimer > 40)
        {
            _animation.Play("Eating");
        }
        else if (myTimer < 40 && myTimer > 30)
        {
            _animation.Play("Idlle");
        }

        else if (myTimer < 30 && myTimer > 28)
        {
          // Names with spaces must match the Animation component's state names exactly; the timer
          // is never reset.
          _animation.Play("Lie Down");
        }
      else  if (myTimer < 28 && myTimer > 20)
        {
            _animation.Play("Sleep");  
        }
      else if (myTimer < 20 && myTimer > 18)
        {
           _animation.Play("Stand Up");  
        }
        else if (myTimer < 17 && myTimer > 10)
        {
            _animation.Play("Eating");
        }
        else 
        {
            _animation.Play("Idle01");  
        }
    }
}
