/*
 * Runs a main menu scene: one object plays a run animation and moves toward a target each frame
 * until its trigger touches a collider on layer 18, then it plays an eating animation. Public
 * handlers switch which of four canvases is shown, open store pages, quit, or load other scenes.
 */
using UnityEngine;
public class mainmenu : MonoBehaviour {
	public AnimationClip walkanim;
	public AnimationClip eatanim;
	private Animation anim;
	public Transform target;
	public float speed;
	/// <summary>
	/// Only OnTriggerEnter sets this, and nothing here clears it.
	/// </summary>
	public bool trig=false;
	public Canvas selectMode;
	public Canvas mainmenuwind;
	public Canvas exitwind;
	public Canvas ratewind;
	public static bool isFree=false;
		// Use this for initialization
		void Start () {
		allAds.adMobInt();
		Screen.orientation = ScreenOrientation.Landscape;
		// Movement in Update scales by deltaTime, which is zero at time scale 0.
		Time.timeScale = 1f; 
		anim = GetComponent<Animation>();
		
		selectMode = selectMode.GetComponent<Canvas>();
		mainmenuwind = mainmenuwind.GetComponent<Canvas>();
		exitwind = exitwind.GetComponent<Canvas>();
		ratewind = ratewind.GetComponent<Canvas>();
		// Only the main menu canvas stays visible at start.
		selectMode.enabled = false;
		ratewind.enabled = false;
		exitwind.enabled = false;
	
	}
	
		// Update is called once per frame
		void Update () {

	
		// GetKey is true on every frame the key is held, so the rate window is re-shown each
		// frame.
		if (Input.GetKey(KeyCode.Escape))
		{
			ratewindfunc();
		}


		if(trig==false)
		{
			anim.Play("run");
			// MoveTowards never overshoots: at speed 2 and a 0.5 s frame, the object moves at most
			// 1 unit.
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, target.position, step);
		}
		else
		{
			anim.Play ("cu_cat_60_A_eat");
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.layer==18)
		{
			trig=true;
		}
	}
	public void exitwindfunc()
	{
		exitwind.enabled = true;
		mainmenuwind.enabled = false;
	
	}
	public void ratewindfunc()
	{
		ratewind.enabled = true;
		mainmenuwind.enabled = false;	
	}
	public void selctmode()
	{
		allAds.chartboostAdsInter();
		selectMode.enabled = true;
		mainmenuwind.enabled = false;
	}
	public void rateUrl()
	{	
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sampleapp");
		ratewind.enabled = false;
		mainmenuwind.enabled = true;
	}
	public void yespressed()
	{
		Application.Quit ();
	}
	public void main()
	{
		exitwind.enabled = false;
		ratewind.enabled = false;
		selectMode.enabled = false;
		mainmenuwind.enabled = true;
	
	}
	
	public void freemode()
	{
		Application.LoadLevel ("Loading");
		// Because the field is static, its value persists across the scene load.
		isFree = true;
	}
	public void timemode()
	{
		Application.LoadLevel ("LevelSelection");
	}
	public void moreapps()
	{
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=1234567890123456789");
	}

}
