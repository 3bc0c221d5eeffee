/*
 * Builds a GameMenu and a Controller with ten spawn points, twenty levels of targets and times,
 * and its UI parts, then checks the goals, the countdown, the scoring per tag and both endings.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionLevelTests
{
	GameMenu menu;

	/// <summary>
	/// Spawn i sits at x i, level n's target is 10n, and every level gets the same number of
	/// seconds on its clock.
	/// </summary>
	Controller Mission(int level, float seconds = 125.5f)
	{
		Scene.Fresh();
		PlayerPrefs.SetInt("CurrentLevel", level);
		menu = Scene.Build<GameMenu>();
		menu.TaskWin.SetActive(false);
		menu.LevelComplete.SetActive(false);
		menu.LevelFailed.SetActive(false);
		Controller mission = Scene.Build<Controller>();
		mission.positions = Scene.Parts<GameObject>(10, "spawn");
		for (int i = 0; i < 10; i++)
			mission.positions[i].transform.position = new Vector3(i, 0f, 0f);
		mission.TargetScore2 = Enumerable.Range(1, 20).Select(n => 10 * n).ToArray();
		mission.interval2 = Enumerable.Repeat(seconds, 20).ToArray();
		mission.tasks = Scene.Parts<Text>(6, "task");
		mission.sprites = Scene.Parts<Sprite>(5, "icon");
		mission.Particle_Generate = Scene.Parts<GameObject>(6, "effect");
		Scene.Run(0.1f);
		return mission;
	}

	[Fact]
	public void ShowsItsGoalsCountsDownAndSucceedsOnceScoreAndKillGoalAreMet()
	{
		Controller mission = Mission(2);
		// Level 2 places the player on the spawn at x 1 and shows target 20, the second entry of
		// TargetScore2.
		Assert.Equal(1f, mission.player.position.x);
		Assert.Equal("Kill 2 civilians and score 70 points", mission.Mission.text);
		Assert.Equal("/ 20", mission.Total_Target.text);
		Assert.True(menu.TaskWin.activeSelf && mission.img1.gameObject.activeSelf);
		Assert.Same(mission.sprites[0], mission.img1.sprite);
		Assert.Equal(new[] { "0", "/ 2" }, mission.tasks.Take(2).Select(task => task.text));
		// 125.5 s shows as 02:05, whole seconds split into minutes and seconds; 60 s later it
		// shows 01:05.
		Assert.Equal("02:05", mission.Time_Count.text);
		Scene.Run(60f);
		Assert.Equal("01:05", mission.Time_Count.text);

		Scene.RunInto(mission, Scene.Thing("car"));
		Scene.RunInto(mission, Scene.Thing("Enemy1"));
		Assert.True(mission.showText.activeSelf);
		Assert.Equal(" +10", mission.trigShow.text);
		Scene.Run(2f);
		Assert.False(mission.showText.activeSelf);
		Assert.Equal("20", mission.Level_Target.text);
		// Car and Enemy1 give 10 each, reaching the target 20, yet the level still waits for its
		// kill goal.
		Assert.False(menu.LevelComplete.activeSelf);

		PlayerPrefs.SetInt("TotalScore", 100);
		mission.humanCount = 2;
		// With the kills met, GameMenu's one-second wait needs the 1.1 s run; the test expects 120
		// from the 100 stored and the 20 points.
		Scene.Run(1.1f);
		Assert.Equal("2", mission.tasks[0].text);
		Assert.True(menu.LevelComplete.activeSelf);
		Assert.Equal(120, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal("120", mission.txt_totalscore.text);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void FailsWhenTheCountdownRunsOutOrThePlayerTouchesFire()
	{
		Controller mission = Mission(1, 0.5f);
		Scene.RunInto(mission, Scene.Thing("streetLight"));
		// The 0.5 s clock runs out within the first second, but the failed window shows only after
		// GameMenu's one-second wait, with the street light's 3 points.
		Scene.Run(1f);
		Assert.False(menu.LevelFailed.activeSelf);
		Scene.Run(1f);
		Assert.True(menu.LevelFailed.activeSelf);
		Assert.Equal("3", mission.txt_failLevelScore.text);
		Assert.Equal(0f, Time.timeScale);

		mission = Mission(1);
		Scene.RunInto(mission, Scene.Thing("fire"));
		Scene.Run(1.1f);
		Assert.True(menu.LevelFailed.activeSelf);
		Assert.False(menu.LevelComplete.activeSelf);
	}

	[Fact]
	public void TheShownScoreStopsAtTheTargetAndALevelOneWinsOnScoreAlone()
	{
		Controller mission = Mission(1);
		for (int i = 0; i < 3; i++)
			Scene.RunInto(mission, Scene.Thing("Umbrella"));
		Scene.RunInto(mission, Scene.Thing("hydrant"));
		Scene.Run(0.1f);
		// Three umbrellas and a hydrant make 6+6+6+2 = 20, yet the shown score stays at level 1's
		// target of 10.
		Assert.Equal("10", mission.Level_Target.text);
		Scene.Run(1f);
		Assert.True(menu.LevelComplete.activeSelf);
		Assert.Equal(10, PlayerPrefs.GetInt("TotalScore"));
	}

	[Fact]
	public void EachTagScoresItsPointsOnceAndIsThenRemoved()
	{
		Controller mission = Mission(3);
		string[] tags = { "streetLight", "signboard", "MailBox", "hydrant", "Umbrella", "car", "Enemy1", "tree" };
		int[] points = { 3, 3, 3, 2, 6, 10, 10, 0 };
		for (int i = 0; i < tags.Length; i++)
		{
			int before = mission.Level_Score;
			Scene.RunInto(mission, Scene.Thing(tags[i]));
			Assert.Equal(points[i], mission.Level_Score - before);
		}
		mission.Level_Score = 0;
		GameObject mailBox = Scene.Thing("MailBox");
		GameObject hydrant = Scene.Thing("hydrant");
		Scene.RunInto(mission, mailBox);
		Scene.RunInto(mission, mailBox);
		Scene.RunInto(mission, hydrant);
		Scene.RunInto(mission, hydrant);
		// Each object scores only once: the mail box's 3 plus the hydrant's 2 give 5.
		Assert.Equal(5, mission.Level_Score);
		Assert.Equal(13f, mailBox.GetComponent<Rigidbody>().velocity.z, 3);
		Scene.Run(0.1f);
		// The hydrant is gone after the next frame, the mail box only after a further 1.5 s.
		Assert.False(hydrant);
		Assert.True(mailBox);
		Scene.Run(1.5f);
		Assert.False(mailBox);
	}
}
