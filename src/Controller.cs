/*
 * Runs one level of the game. At Start it reads the current level from PlayerPrefs, places the
 * player, picks that level's target score and time limit, and fills in the mission text and the
 * kill-count rows of the HUD. Each frame, Update caps and shows the level score and refreshes the
 * counters. It starts GameMenu's success coroutine once the level's score and kill goals are met,
 * or its fail coroutine when the countdown runs out. When the player's CharacterController hits a
 * tagged prop, the prop adds points, plays audio and effects, is retagged to "temp" and is removed
 * after a delay by coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Controller : MonoBehaviour {

	/// <summary>
	/// Spawn point for the short-lived hit effects created in OnControllerColliderHit;
	/// Wait_Particle destroys each one a second later.
	/// </summary>
	public Transform Pos_Gen;
	public Transform Pos_LevelUp;
	[Header("Audio")]
	public AudioClip treeAudio;
	public AudioClip hydrantAudio;
	public AudioClip mailBoxAudio;
	public AudioClip signBoard;
	public AudioClip explosiveAudio;
	public AudioClip sound;
	public AudioClip Sound_Touch;
	public AudioClip Level_Up;
	public AudioClip Level_Failed;
	[Header("Text")]
	public Text txt_totalscore;
	public Text txt_failLevelScore;
	public Text Time_Count;
	public Text Total_Target;
	public Text Level_Target;
	public Text trigShow;
	public Text Mission;
	/// <summary>
	/// Used in pairs: tasks[0]/[1], [2]/[3] and [4]/[5] hold the live count and the "/ N" goal
	/// shown beside img1, img2 and img3. Levels 16 and 17 use all three pairs, so the array needs
	/// at least six entries.
	/// </summary>
	public Text[] tasks;
	public Image img1,img2,img3;
	[Header("Canvas")]
	
	public GameObject showText;
	/// <summary>
	/// Indices 0 and 2 are the hit effects and index 5 is the effect played when a hit object is
	/// removed, so at least six entries are needed.
	/// </summary>
	public GameObject[] Particle_Generate;
	/// <summary>
	/// Kill counters that Update compares against each level's goals. In this class only carCount
	/// is incremented, on an Enemy1 hit; the others are only read here.
	/// </summary>
	[HideInInspector]public int humanCount =0;
	[HideInInspector]public int kRobotCount =0;
	[HideInInspector]public int carCount =0;
	[HideInInspector]public int mechRobotCount =0;
	[HideInInspector]public int fRoboCount =0;
	[HideInInspector]public int robo3count =0;
	[HideInInspector]public int armyCount =0;
	[HideInInspector]public int cyborgCount =0;

	/// <summary>
	/// Target score per level, indexed by level minus one, so level 3 uses TargetScore2[2]. It
	/// needs an entry for every level that can be loaded.
	/// </summary>
	public int[] TargetScore2;

	/// <summary>
	/// Copied from TargetScore2 in Start. Update caps Level_Score to it, so the score display never
	/// goes past the target.
	/// </summary>
	[HideInInspector]public int TargetScore;
	[HideInInspector]public int Total_score;
	/// <summary>
	/// Points earned in this level. OnControllerColliderHit raises it and Update caps it at
	/// TargetScore every frame.
	/// </summary>
	[HideInInspector]public int Level_Score;
	[HideInInspector]public int indexLevel;

	/// <summary>
	/// Seconds left on the level clock. It counts down only inside convertToHHMMSS, so it stays
	/// frozen while time is false.
	/// </summary>
	private float interval;
	private float sec;

	/// <summary>
	/// Time limit per level in seconds, indexed by level minus one like TargetScore2.
	/// </summary>
	public float[] interval2;
	public Transform player;
	/// <summary>
	/// Spawn points. Start wraps the level onto them modulo 10, so levels 1 and 11 share
	/// positions[0].
	/// </summary>
	public GameObject[] positions;
	[Header("Icons")]
	public Sprite[] sprites;
	public GameObject  MainPlayers;
	/// <summary>
	/// Gates the countdown in Update. It starts false and this class never sets it, so the clock
	/// waits until other code turns it on.
	/// </summary>
	[HideInInspector]public bool time = false;
	private GameMenu gameMenu;
	/// <summary>
	/// 0 until a win is detected, then 1. Every success check in Update tests it, so Wait_Success
	/// is started only once.
	/// </summary>
	private int levelWon = 0;
	void Start () {

		// A GameMenu must exist in the scene: every level above 1 uses gameMenu.TaskWin here, and
		// every win or fail path starts its coroutines.
		gameMenu = GameObject.FindObjectOfType(typeof(GameMenu)) as GameMenu;
		// Restores normal speed so the WaitForSeconds delays and Time.deltaTime used by the clock
		// run at the full rate.
		Time.timeScale = 1f;
		
		showText.SetActive(false);
		interval = interval2[0];

		
		// Hides every counter row; the level branches below turn back on only the rows they use.
		for(int l=0;l<tasks.Length;l++){
			
			tasks[l].gameObject.SetActive(false);
		}
		
		// GetInt returns 0 when the key is missing, which would make every level-minus-one index
		// below -1 and throw. The key must therefore hold a level of at least 1 before this scene
		// starts.
		indexLevel = PlayerPrefs.GetInt("CurrentLevel");
		print ("Index Level: " + indexLevel);

		// Example: level 13 gives (13-1)%10 = 2, so the player starts at positions[2].
		player.position = positions[(indexLevel-1)%10].transform.position;

		// TargetScore2 and interval2 must each have at least indexLevel entries; this value
		// replaces the interval read from interval2[0] above.
		TargetScore = TargetScore2[indexLevel-1];
		Total_Target.text =  "/ " + TargetScore.ToString();
		interval = interval2[indexLevel-1];

		// Each branch sets the mission line and shows the rows and icons that Update refreshes for
		// that level. The "/ N" goals written here must match the counts Update checks. Level 1,
		// and any level with no branch here, shows no rows.
		if (indexLevel == 1) {
			
			Mission.text = "Break anything you can! Score 60 points";
			
		}else if(indexLevel == 2){

			Mission.text = "Kill 2 civilians and score 70 points";
			gameMenu.TaskWin.SetActive(true);

			img1.sprite = sprites[0];//humans
			img1.gameObject.SetActive(true);

			tasks[0].text = humanCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text =  "/ 2";
			tasks[1].gameObject.SetActive(true);
			
		}else if(indexLevel == 3){
			
			Mission.text = "Kill 4 Humans";
			gameMenu.TaskWin.SetActive(true);
			img1.sprite = sprites[0];//humans
			img1.gameObject.SetActive(true);
			
			tasks[0].text = humanCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 4";
			tasks[1].gameObject.SetActive(true);
			
		}else if(indexLevel == 4){
			
			Mission.text = "Take down 2 police men!";
			gameMenu.TaskWin.SetActive(true);
			img1.sprite = sprites[4];//Army Men
			img1.gameObject.SetActive(true);
			
			tasks[0].text = armyCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 2";
			tasks[1].gameObject.SetActive(true);
			
		}else if(indexLevel == 5){
			
			Mission.text = "Take revenge from 2 robots. Get 80 points";
			
			gameMenu.TaskWin.SetActive(true);

			img1.sprite = sprites[2];//kRobots 
			img1.gameObject.SetActive(true);
			
			tasks[0].text = kRobotCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 3";
			tasks[1].gameObject.SetActive(true);
			
		}else if(indexLevel == 6){
			
			Mission.text = "Teach humans a lesson. Kill 5 of them";
			
			gameMenu.TaskWin.SetActive(true);
			img1.sprite = sprites[0];//Humans
			img1.gameObject.SetActive(true);
			
			tasks[0].text = humanCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 5";
			tasks[1].gameObject.SetActive(true);
			
		}else if(indexLevel == 7){
			
			Mission.text = "Fight and Shut down the Robot.";
			gameMenu.TaskWin.SetActive(true);
			img1.sprite = sprites[3];//mechRobots 
			img1.gameObject.SetActive(true);
			
			tasks[0].text = mechRobotCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 1";
			tasks[1].gameObject.SetActive(true);
			
		}else if(indexLevel == 8){
			
			Mission.text = "It's you vs. 2 Robots and 3 Humans";
			gameMenu.TaskWin.SetActive(true);

			img1.sprite = sprites[3];//mechRobots
			img1.gameObject.SetActive(true);

			tasks[0].text = mechRobotCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 2";
			tasks[1].gameObject.SetActive(true);


			// Second goal row: img2 paired with tasks[2] and tasks[3].
			img2.sprite = sprites[0];//Humans
			img2.gameObject.SetActive(true);
			
			tasks[2].text = humanCount.ToString();
			tasks[2].gameObject.SetActive(true);
			tasks[3].text = "/ 3";
			tasks[3].gameObject.SetActive(true);
			
		}else if(indexLevel == 9){
			
			Mission.text = "Take down the KungFu Robot twins ";
			
			gameMenu.TaskWin.SetActive(true);

			img1.sprite = sprites[1];//fighting
			img1.gameObject.SetActive(true);
			
			tasks[0].text = fRoboCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text =  "/ 2";
			tasks[1].gameObject.SetActive(true);
			
		}else if(indexLevel == 10){
			
			Mission.text = "Get rid of your rival Robot & score 50 Points";
			gameMenu.TaskWin.SetActive(true);
			img1.sprite = sprites[2];//kRobots
			img1.gameObject.SetActive(true);
			
			tasks[0].text = robo3count.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 1";
			tasks[1].gameObject.SetActive(true);
			
		}else if(indexLevel == 11){
			
			Mission.text = "Kill 2 cyber robots and score 55";
			gameMenu.TaskWin.SetActive(true);
			img1.sprite = sprites[1];//fighting
			img1.gameObject.SetActive(true);
			
			tasks[0].text = cyborgCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 2";
			tasks[1].gameObject.SetActive(true);
		
		}else if(indexLevel == 12){
			
			Mission.text = "Kill 1 Machine Gun Robot and 1 rival robot.";
			gameMenu.TaskWin.SetActive(true);

			img1.sprite = sprites[3];//mechRobots
			img1.gameObject.SetActive(true);
			
			tasks[0].text = mechRobotCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 1";
			tasks[1].gameObject.SetActive(true);
			
			
			img2.sprite = sprites[2];//kRobots
			img2.gameObject.SetActive(true);
			
			tasks[2].text = robo3count.ToString();
			tasks[2].gameObject.SetActive(true);
			tasks[3].text = "/ 1";
			tasks[3].gameObject.SetActive(true);
			
		}else if(indexLevel == 13){
			
			Mission.text = "Shut Down 2 Cyber robots & kill 3 police men.";
			gameMenu.TaskWin.SetActive(true);
			
			img1.sprite = sprites[1];//Fight
			img1.gameObject.SetActive(true);
			
			tasks[0].text = cyborgCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 2";
			tasks[1].gameObject.SetActive(true);
			
			img2.sprite = sprites[4];//Army Men
			img2.gameObject.SetActive(true);
			
			tasks[2].text = armyCount.ToString();
			tasks[2].gameObject.SetActive(true);
			tasks[3].text = "/ 3";
			tasks[3].gameObject.SetActive(true);
			
		}
		
		else if(indexLevel == 14){
			
			Mission.text = "Take down 2 Machine Gun Robots and 2 Civil Robots";
			gameMenu.TaskWin.SetActive(true);
			
			img1.sprite = sprites[2];//kRobots
			img1.gameObject.SetActive(true);
			
			tasks[0].text = kRobotCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 2";
			tasks[1].gameObject.SetActive(true);
			
			img2.sprite = sprites[3];//mechRobot
			img2.gameObject.SetActive(true);
			
			tasks[2].text = mechRobotCount.ToString();
			tasks[2].gameObject.SetActive(true);
			tasks[3].text = "/ 2";
			tasks[3].gameObject.SetActive(true);
			
		}
		
		else if(indexLevel == 15){
			
			Mission.text = "BIG Battle! Defeat 2 dinosaur robots and 3 KungFu robots.";
			gameMenu.TaskWin.SetActive(true);
			
			img1.sprite = sprites[2];//kRobots
			img1.gameObject.SetActive(true);
			
			tasks[0].text = robo3count.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 2";
			tasks[1].gameObject.SetActive(true);
			
			
			img2.sprite = sprites[1];//fighting
			img2.gameObject.SetActive(true);
			
			tasks[2].text = fRoboCount.ToString();
			tasks[2].gameObject.SetActive(true);
			tasks[3].text = "/ 3";
			tasks[3].gameObject.SetActive(true);
			
		}
		
		else if(indexLevel == 16){
			
			Mission.text = "You neeed to destroy 3 war robots, kill 3 army men and 3 humans. Targer Score is 210 ";
			gameMenu.TaskWin.SetActive(true);
			img1.sprite = sprites[0];//humans
			img1.gameObject.SetActive(true);
			
			tasks[0].text = humanCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 3"; 
			tasks[1].gameObject.SetActive(true);
			
			img2.sprite = sprites[3];//mechRobots
			img2.gameObject.SetActive(true);
			
			tasks[2].text = mechRobotCount.ToString();
			tasks[2].gameObject.SetActive(true);
			tasks[3].text = "/ 3"; 
			tasks[3].gameObject.SetActive(true);
			
			// Third goal row, used only by levels 16 and 17.
			img3.sprite = sprites[4];//Army Men
			img3.gameObject.SetActive(true);
			
			tasks[4].text = armyCount.ToString();
			tasks[4].gameObject.SetActive(true);
			tasks[5].text = "/ 3";
			tasks[5].gameObject.SetActive(true);
			
		}
		
		else if(indexLevel == 17){
			
			Mission.text = "It's time to beat down enemy robots. ";
			
			gameMenu.TaskWin.SetActive(true);
			img1.sprite = sprites[1];//fighting
			img1.gameObject.SetActive(true);
			
			tasks[0].text = cyborgCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 2"; 
			tasks[1].gameObject.SetActive(true);
			
			img2.sprite = sprites[2];//kRobots
			img2.gameObject.SetActive(true);
			
			tasks[2].text = kRobotCount.ToString();
			tasks[2].gameObject.SetActive(true);
			tasks[3].text = "/ 3"; 
			tasks[3].gameObject.SetActive(true);
			
			img3.sprite = sprites[3];
			img3.gameObject.SetActive(true);
			
			tasks[4].text = mechRobotCount.ToString();
			tasks[4].gameObject.SetActive(true);
			tasks[5].text = "/ 3";
			tasks[5].gameObject.SetActive(true);
			
		}
		
		else if(indexLevel == 18){
			
			Mission.text = "Beat 3 KungFu Robots & Destroy 4 warrior robots";
			gameMenu.TaskWin.SetActive(true);
			img1.sprite = sprites[1];//fighting
			img1.gameObject.SetActive(true);
			
			tasks[0].text = fRoboCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text =  "/ 3";
			tasks[1].gameObject.SetActive(true);
			
			img2.sprite = sprites[3];//mechRobot
			img2.gameObject.SetActive(true);
			
			tasks[2].text = mechRobotCount.ToString();
			tasks[2].gameObject.SetActive(true);
			tasks[3].text =  "/ 4";
			tasks[3].gameObject.SetActive(true);
			
		}
		
		
		else if(indexLevel == 19){
			
			Mission.text = "Big Fight! Advance robot with heavy guns is waiting for you.";
			gameMenu.TaskWin.SetActive(true);
			img1.sprite = sprites[3];//mechRobots
			img1.gameObject.SetActive(true);
			
			tasks[0].text = mechRobotCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 1";
			tasks[1].gameObject.SetActive(true);
			
		}
		
		
		else if(indexLevel == 20){
			
			Mission.text = "The last stand. Army is headed your way. Finish them off.";
			gameMenu.TaskWin.SetActive(true);
			img1.sprite = sprites[4];//Army Men
			img1.gameObject.SetActive(true);
			
			tasks[0].text = armyCount.ToString();
			tasks[0].gameObject.SetActive(true);
			tasks[1].text = "/ 5";
			tasks[1].gameObject.SetActive(true);
		}

	
	
	}



	
	/// <summary>
	/// Formats a duration as MM:SS, adding an HH: prefix once it reaches an hour. It also advances
	/// the level clock by one frame, because it subtracts Time.deltaTime from interval as a side
	/// effect; calling it anywhere else would make the clock run faster. Example: 125.7 gives s =
	/// 5.7, m = 2, h = 0, and the uint casts drop the fractions, so the result is "02:05".
	/// </summary>
	public string convertToHHMMSS(float seconds)
	{
		// The argument was read before this subtraction, so the text shown trails the clock by one
		// frame.
		interval -= Time.deltaTime;
		sec = Mathf.FloorToInt (interval);
		
		// Minutes and hours are floored and seconds are truncated by the uint cast, so 59.9
		// seconds shows as :59.
		float s = ((seconds % 3600) % 60);
		float m = Mathf.Floor((seconds % 3600) / 60);
		float h = Mathf.Floor(seconds / 3600);
		// The hours part is left out when it is zero; the minutes part always shows two digits.
		string hh = (h == 0) ? string.Empty : doubleDigitFormat((uint)h) + ":";
		string mm = (m > 0) ? doubleDigitFormat((uint)m) : "00";
		string ss = (s > 0) ? ":"+doubleDigitFormat((uint)s) : ":00";
		return hh + mm + ss;
	}
	/// <summary>
	/// Pads 0 to 9 with a leading zero: 7 becomes "07" and 12 stays "12".
	/// </summary>
	private string doubleDigitFormat(uint value)
	{
		return (value > 9) ? value.ToString() : "0" + value;
	}

	void Update () {
		// Reloads the stored total every frame; nothing in this class writes it.
		Total_score = PlayerPrefs.GetInt ("TotalScore");


			// Capping here means Level_Score equals TargetScore once the score goal is reached,
			// even though hits keep adding points. The win checks below rely on that.
			if(Level_Score>TargetScore){
				Level_Score = TargetScore;
			}
			Level_Target.text = Level_Score.ToString();
		
			// levelWon latches after the first success. Without it, Wait_Success would start again on
			// every frame for as long as the goals stay met.
			if(Level_Score >= TargetScore && levelWon==0){
				// Only levels 1 and 21 win on score alone. Every other level is handled by its own
				// branch below, which also requires kill counts.
				if(indexLevel == 1 || indexLevel == 21){
					Level_Score = TargetScore;
					StartCoroutine(gameMenu.Wait_Success());
					levelWon =1;
				}
			}
		
			// Each level branch shows the live count capped at its goal, so the row reads "2 / 2"
			// even after a third kill. It starts Wait_Success once the score and every count are
			// met.
			if(indexLevel == 2){
				if(humanCount >= 2){
					tasks[0].text = "2";
				}else {
					tasks[0].text = humanCount.ToString();
				}
			if(Level_Score >= TargetScore && humanCount>=2 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}

		}else if(indexLevel == 3){
			if(humanCount >= 4){
				tasks[0].text = "4";
			}else {
				tasks[0].text = humanCount.ToString();
			}

			if(Level_Score >= TargetScore && humanCount>=4 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}

		}else if(indexLevel == 4){

			if(armyCount >= 2){
				tasks[0].text = "2";
			}else {
				tasks[0].text = armyCount.ToString();
			}

			if(Level_Score >= TargetScore && armyCount>=2 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}

		}else if(indexLevel == 5){
			
			if(kRobotCount >= 3){
				tasks[0].text = "3";
			}else {
				tasks[0].text = kRobotCount.ToString();
			}
			
			if(Level_Score >= TargetScore && kRobotCount>=3 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}else if(indexLevel == 6){
			
			if(humanCount >= 5){
				tasks[0].text = "5";
			}else {
				tasks[0].text = humanCount.ToString();
			}
			
			if(Level_Score >= TargetScore && humanCount>=5 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}else if(indexLevel == 7){
			
			if(mechRobotCount >= 1){
				tasks[0].text = "1";
			}else {
				tasks[0].text = mechRobotCount.ToString();
			}
			
			if(Level_Score >= TargetScore && mechRobotCount>=1 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}else if(indexLevel == 8){
			
			if(mechRobotCount >= 2){
				tasks[0].text = "2";
			}else {
				tasks[0].text = mechRobotCount.ToString();
			}

			if(humanCount >= 3){
				tasks[2].text = "3";
			}else {
				tasks[2].text = humanCount.ToString();
			}

			// Both counts must be met; the score alone does not finish a two-goal level.
			if(Level_Score >= TargetScore && mechRobotCount>=2 && humanCount >= 3 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon= 1;
			}
			
		}else if(indexLevel == 9){
			
			if(fRoboCount >= 2){
				tasks[0].text = "2";
			}else {
				tasks[0].text = fRoboCount.ToString();
			}
			
			if(Level_Score >= TargetScore && fRoboCount>=2 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}else if(indexLevel == 10){
			
			if(robo3count >= 1){
				tasks[0].text = "1";
			}else {
				tasks[0].text = robo3count.ToString();
			}
			
			if(Level_Score >= TargetScore && robo3count>=1 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}else if(indexLevel == 11){
			
			if(cyborgCount >= 2){
				tasks[0].text = "2";
			}else {
				tasks[0].text = cyborgCount.ToString();
			}
			
			if(Level_Score >= TargetScore && cyborgCount>=2 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}else if(indexLevel == 12){
			
			if(mechRobotCount >= 1){
				tasks[0].text = "1";
			}else {
				tasks[0].text = mechRobotCount.ToString();
			}
			
			if(robo3count >= 1){
				tasks[2].text = "1";
			}else {
				tasks[2].text = robo3count.ToString();
			}
			
			if(Level_Score >= TargetScore && mechRobotCount>=1 && robo3count >= 1 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}else if(indexLevel == 13){
			
			if(cyborgCount >= 2){
				tasks[0].text = "2";
			}else {
				tasks[0].text = cyborgCount.ToString();
			}
			
			if(armyCount >= 3){
				tasks[2].text = "3";
			}else {
				tasks[2].text = armyCount.ToString();
			}
			
			if(Level_Score >= TargetScore && cyborgCount>=2 && armyCount >= 3 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}

		else if(indexLevel == 14){
			
			if(kRobotCount >= 2){
				tasks[0].text = "2";
			}else {
				tasks[0].text = kRobotCount.ToString();
			}
			
			if(mechRobotCount >= 2){
				tasks[2].text = "2";
			}else {
				tasks[2].text = mechRobotCount.ToString();
			}
			
			if(Level_Score >= TargetScore && mechRobotCount>=2 && kRobotCount >= 2 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}
		else if(indexLevel == 15){
			
			if(robo3count >= 2){
				tasks[0].text = "2";
			}else {
				tasks[0].text = robo3count.ToString();
			}
			
			if(fRoboCount >= 3){
				tasks[2].text = "3";
			}else {
				tasks[2].text =fRoboCount.ToString();
			}
			
			if(Level_Score >= TargetScore && robo3count>=2 && fRoboCount >= 3 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}

		else if(indexLevel == 16){


			if(humanCount >= 3){
				tasks[0].text = "3";
			}else {
				tasks[0].text = humanCount.ToString();
			}

			if(mechRobotCount >= 3){
				tasks[2].text = "3";
			}else {
				tasks[2].text =mechRobotCount.ToString();
			}

			if(armyCount >= 3){
				tasks[4].text = "3";
			}else {
				tasks[4].text =armyCount.ToString();
			}

			
			if(Level_Score >= TargetScore &&  humanCount >= 3 && armyCount >= 3 &&  mechRobotCount >= 3 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
		}else if(indexLevel == 17){

			if(cyborgCount >= 2){
				tasks[0].text = "2";
			}else {
				tasks[0].text = cyborgCount.ToString();
			}

			if(kRobotCount >= 3){
				tasks[2].text = "3";
			}else {
				tasks[2].text = kRobotCount.ToString();
			}

			if(mechRobotCount >= 3){
				tasks[4].text = "3";
			}else {
				tasks[4].text = mechRobotCount.ToString();
			}

			if(Level_Score >= TargetScore &&  cyborgCount >= 2 && kRobotCount >= 3 &&  mechRobotCount >= 3 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}

		}else if(indexLevel == 18){

			if(fRoboCount >= 3){
				tasks[0].text = "3";
			}else {
				tasks[0].text = fRoboCount.ToString();
			}

			if(mechRobotCount >= 4){
				tasks[2].text = "4";
			}else {
				tasks[2].text = mechRobotCount.ToString();
			}

			
			if(Level_Score >= TargetScore && mechRobotCount >= 4 &&  fRoboCount >= 3 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}else if(indexLevel == 19){

			if(mechRobotCount >= 1){
					tasks[0].text = "1";
			}else {
				tasks[0].text = mechRobotCount.ToString();
			}
			

			if(Level_Score >= TargetScore && mechRobotCount >= 1 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
			
		}else if(indexLevel == 20){

			if(armyCount >= 5){
				tasks[0].text = "5";
			}else {
				tasks[0].text = armyCount.ToString();
			}
			
			if(Level_Score >= TargetScore && armyCount >= 5 && levelWon==0){
				Level_Score = TargetScore;
				StartCoroutine(gameMenu.Wait_Success());
				levelWon =1;
			}
		}



		// interval only drops below zero through convertToHHMMSS. With 0.01 s left and a 0.016 s
		// frame it becomes -0.006, the countdown line stops, and on the next frame this check
		// starts Wait_Fail. Setting it to 0 then stops both this check and the countdown, so the
		// fail coroutine starts once. This check does not look at levelWon.
		if (interval < 0) {
			StartCoroutine(gameMenu.Wait_Fail());
			interval = 0;
		}
		
		// The clock advances only while time is true and some time remains. Time_Count then shows
		// the value from before the decrement.
		if(interval > 0 && time){
			
			Time_Count.text = convertToHHMMSS(interval);
			
		}


	
	
	
	}
	

	/// <summary>
	/// Shows the floating score popup for one second. Overlapping hits each start their own copy,
	/// so the first copy to finish hides the popup even if a later hit set newer text.
	/// </summary>
	public IEnumerator trigFun(){
		
		showText.SetActive(true);
		yield return new WaitForSeconds(1f);
		showText.SetActive(false);
		
	}
	/// <summary>
	/// Unity calls this for each contact while the CharacterController moves, so the same prop can
	/// be reported on many frames. Each scoring branch sets the popup text, adds points, plays a
	/// clip at the player, spawns a one-second effect at Pos_Gen, and hands the object to Hit or
	/// HitNF. Those retag it to "temp", which no branch matches, so each prop scores once.
	/// </summary>
	void OnControllerColliderHit (ControllerColliderHit col){

		 // Street lights and signboards give 3 points and use effect 0; cars and Enemy1 give 10
		 // and use effect 2.
		 if (col.gameObject.CompareTag("streetLight")){
			
			trigShow.text = " +3";
			Level_Score+=3;
			AudioSource.PlayClipAtPoint(sound,transform.position);
			GameObject particle	= Instantiate(Particle_Generate[0],Pos_Gen.position,Pos_Gen.rotation)as GameObject;
			StartCoroutine(Wait_Particle(particle));
			Hit(col);
		}
	if (col.gameObject.CompareTag("signboard")){
			
			trigShow.text = " +3";
			Level_Score+=3;
			AudioSource.PlayClipAtPoint(signBoard,transform.position);
			GameObject particle	= Instantiate(Particle_Generate[0],Pos_Gen.position,Pos_Gen.rotation)as GameObject;
			StartCoroutine(Wait_Particle(particle));
			Hit(col);
		}
		
	// Hydrants go through HitNF, which skips the Rigidbody push, so they need no Rigidbody.
	if (col.gameObject.tag == "hydrant"){
		trigShow.text = " +2";
		Level_Score+=2;
		AudioSource.PlayClipAtPoint(hydrantAudio,transform.position);
		GameObject particle	= Instantiate(Particle_Generate[0],Pos_Gen.position,Pos_Gen.rotation)as GameObject;
		StartCoroutine(Wait_Particle(particle));
		HitNF(col);
		}
	if(col.gameObject.tag == "car"){
			trigShow.text = " +10";
			Level_Score+=10;	
			AudioSource.PlayClipAtPoint(explosiveAudio,transform.position);
			GameObject particle	= Instantiate(Particle_Generate[2],Pos_Gen.position,Pos_Gen.rotation)as GameObject;
			StartCoroutine(Wait_Particle(particle));
			Hit(col);
	 }
	// Same as the car branch, but this one also counts toward carCount.
	if (col.gameObject.tag == "Enemy1"){
			trigShow.text = " +10";
			Level_Score+=10;	
			AudioSource.PlayClipAtPoint(explosiveAudio,transform.position);
			GameObject particle	= Instantiate(Particle_Generate[2],Pos_Gen.position,Pos_Gen.rotation)as GameObject ;
			StartCoroutine(Wait_Particle(particle));
			Hit(col);
			carCount++;
	}
		
	if (col.gameObject.tag == "MailBox"){
			trigShow.text = " +3";
			Level_Score+=3;
			AudioSource.PlayClipAtPoint(mailBoxAudio,transform.position);
			GameObject particle	= Instantiate(Particle_Generate[0],Pos_Gen.position,Pos_Gen.rotation)as GameObject;
			StartCoroutine(Wait_Particle(particle));
			Hit(col);
		}
	
	// Umbrellas give 6 points and reuse the hydrant clip.
	if (col.gameObject.tag == "Umbrella"){
			trigShow.text = " +6";
			Level_Score+=6;
			AudioSource.PlayClipAtPoint(hydrantAudio,transform.position);
			GameObject particle	= Instantiate(Particle_Generate[0],Pos_Gen.position,Pos_Gen.rotation)as GameObject;
			StartCoroutine(Wait_Particle(particle));
			Hit(col);
		}
	// The fire tag is left unchanged and no points are added, so every contact frame with it
	// starts another Wait_Fail.
	if (col.gameObject.tag == "fire"){

			StartCoroutine(gameMenu.Wait_Fail());
	
		}
}
	
	/// <summary>
	/// Lets the pushed object move for 0.8 s and spawns the removal effect where it is then. After
	/// another 0.7 s it destroys both, 1.5 s after the hit.
	/// </summary>
	public IEnumerator Wait_Destroy(ControllerColliderHit col)

	{
		yield return new WaitForSeconds(0.8f);
		
		// The position is read after the push, so the effect appears where the object has moved
		// to.
		GameObject particle	=  Instantiate (Particle_Generate [5], col.transform.position, col.transform.rotation) as GameObject;
		
		yield return new WaitForSeconds (0.7f);
		
		Destroy(col.gameObject);
		
		Destroy(particle);
	}
	/// <summary>
	/// Removes the object at once, leaving only the effect, which lasts 1.5 s.
	/// </summary>
	public IEnumerator Wait_Destroy2(ControllerColliderHit col)
	
	{
		// Destroy takes effect at the end of the frame, so col.transform can still be read for the
		// spawn on the next line.
		Destroy(col.gameObject);
		
		GameObject particle	=  Instantiate (Particle_Generate [5], col.transform.position, col.transform.rotation) as GameObject;
		
		yield return new WaitForSeconds (1.5f);
		
		Destroy(particle);
	}


	/// <summary>
	/// Removes a hit effect one second after it was spawned.
	/// </summary>
	public IEnumerator Wait_Particle(GameObject particle)
		
	{
		yield return new WaitForSeconds (1f);
		
		Destroy(particle);
		
	}
	
		
		/// <summary>
		/// The hit object must have a Rigidbody; otherwise GetComponent returns null and the next
		/// line throws. Turning off isKinematic lets physics move the object, then an impulse of 13
		/// along the player's facing knocks it away.
		/// </summary>
		void Hit(ControllerColliderHit col){

				col.gameObject.GetComponent<Rigidbody>().isKinematic=false;

				col.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward*13f,ForceMode.Impulse);
		
				// Retagging before the delayed destroy stops OnControllerColliderHit from scoring
				// the object again while it is still in the scene.
				col.gameObject.tag = "temp";
			StartCoroutine(Wait_Destroy(col));

			StartCoroutine(trigFun());
		}

		/// <summary>
		/// Variant for objects that are removed at once without a push; it also retags and shows
		/// the popup.
		/// </summary>
		void HitNF(ControllerColliderHit col){
		
			col.gameObject.tag = "temp";
		
			StartCoroutine(Wait_Destroy2(col));
			
			StartCoroutine(trigFun());
		}
}
