/*
 * At Start it finds an active Controller and sets its time flag, so a Controller must exist by
 * then. Each coroutine waits one second, clears that flag, fills Controller's score text, plays a
 * clip and shows its window. It then sets Time.timeScale to 0, which stops scaled time until
 * something sets it back.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Ends the mission level that Controller runs: starts its countdown, and shows the level-complete
/// or level-failed window when Controller asks.
/// </summary>
public class GameMenu : MonoBehaviour {

	public GameObject TaskWin;
	public GameObject LevelComplete;
	public GameObject LevelFailed;
	private Controller controller;

	void Start () {
		controller = FindObjectOfType(typeof(Controller)) as Controller;
		controller.time = true;
	}

	public IEnumerator Wait_Success()
	{
		yield return new WaitForSeconds (1f);
		controller.time = false;
		// Stores the sum, e.g. 100 + 20 = 120, before the text reads it back.
		PlayerPrefs.SetInt ("TotalScore", controller.Total_score + controller.Level_Score);
		controller.txt_totalscore.text = PlayerPrefs.GetInt ("TotalScore").ToString ();
		AudioSource.PlayClipAtPoint (controller.Level_Up, controller.transform.position);
		LevelComplete.SetActive (true);
		Time.timeScale = 0;
	}

	public IEnumerator Wait_Fail()
	{
		yield return new WaitForSeconds (1f);
		controller.time = false;
		controller.txt_failLevelScore.text = controller.Level_Score.ToString ();
		AudioSource.PlayClipAtPoint (controller.Level_Failed, controller.transform.position);
		LevelFailed.SetActive (true);
		Time.timeScale = 0;
	}
}
