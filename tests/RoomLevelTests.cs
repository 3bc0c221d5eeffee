/*
 * Drives the gameplay room through scoring, doors, the countdown, the milk bowl, pause and level
 * completion. Results are read from PlayerPrefs, from the room's canvases and from the scene
 * StandInHost records as asked for. Room clears the scene and the saved values, so nothing carries
 * over between tests.
 */
using UnityEngine;
using Xunit;

public class RoomLevelTests
{
	static gameplay Room(int level, int savedScore = 0)
	{
		Scene.Fresh("Room", 4);
		PlayerPrefs.SetInt("CurrentLevel", level);
		PlayerPrefs.SetInt("Totalscore", savedScore);
		gameplay room = Scene.Build<gameplay>();
		room.speed = 100;
		// The bowl starts 10 units away so that its drink prompt stays off until a test moves it
		// near.
		room.milkBowl.position = new Vector3(10f, 0f, 0f);
		Scene.Run(0.1f);
		return room;
	}

	[Fact]
	public void ScoresPickupsOpensDoorsWithEnoughPointsSucceedsAndGoesOn()
	{
		gameplay room = Room(1);
		Assert.Equal("79", room.txtTime.text);
		GameObject pickup = Scene.Thing("pickup", 9);
		Scene.Bump(room, pickup);
		Scene.Bump(room, pickup);
		// Two bumps of the same pickup leave the total at 150, which shows on the score canvas,
		// and the pickup is pushed along +z.
		Assert.Equal(150, PlayerPrefs.GetInt("Totalscore"));
		Assert.Equal("150", room.txtscore.text);
		Assert.True(room.scorecanvas.enabled);
		Assert.True(pickup.GetComponent<Rigidbody>().velocity.z > 0f);

		Canvas[] prompts = { room.Lawndoorcanvas, room.studyroomcanvas, room.BedRoomacanvas, room.Drawnroomcanvas };
		for (int layer = 10; layer <= 13; layer++)
		{
			Scene.Bump(room, Scene.Thing("door", layer));
			Assert.True(prompts[layer - 10].enabled);
		}
		// With a total of 150 the bedroom door does not open: no scene is asked for and the
		// objective window shows, closing within 3 s; at 1500 the study room loads.
		room.bedroom();
		Assert.True(room.objectivewind.enabled);
		Assert.Null(StandInHost.SceneAsked);
		Scene.Run(3f);
		Assert.False(room.objectivewind.enabled);
		PlayerPrefs.SetInt("Totalscore", 1500);
		room.studyRoomdoor1();
		Assert.Equal("StudyRoom", StandInHost.SceneAsked);

		PlayerPrefs.SetInt("Totalscore", 3900);
		Scene.Touch(room, Scene.Thing("pickup", 9));
		Scene.Run(1.1f);
		Assert.True(room.SuccessCanvas.enabled);
		Assert.Equal(0f, Time.timeScale);
		// Only 4.2 s ran at full time scale (0.1 + 3 + 1.1), which gives 75; the last second, run
		// at time scale 0, leaves the clock where it was.
		Scene.Run(1f);
		Assert.Equal("75", room.txtTime.text);

		room.next();
		Assert.Equal(0, PlayerPrefs.GetInt("Totalscore"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelStars1"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelUnlocked2"));
		Assert.Equal("LevelSelection", StandInHost.SceneAsked);
	}

	[Theory]
	[InlineData(5, 4000)]
	[InlineData(6, 8000)]
	[InlineData(0, 12000)]
	public void SucceedsOnlyAboveTheTargetForItsLevel(int level, int target)
	{
		// Saving the target minus 150 keeps the total below the target. The first pickup brings no
		// success within 1.5 s; the second does within 1.1 s.
		gameplay room = Room(level, target - 150);
		Scene.Bump(room, Scene.Thing("pickup", 9));
		Scene.Run(1.5f);
		Assert.False(room.SuccessCanvas.enabled);
		Scene.Bump(room, Scene.Thing("pickup", 9));
		Scene.Run(1.1f);
		Assert.True(room.SuccessCanvas.enabled);
	}

	[Fact]
	public void DoorsRefuseWithTenSecondsOrLessLeftAndTheEndOfTheCountdownFails()
	{
		gameplay room = Room(1, 1500);
		// With 10 s left both doors refuse, even with 1500 saved, and show the objective window
		// instead.
		room.myTimer = 10f;
		room.Lawnopen();
		room.drawnRoomdoor1();
		Assert.Null(StandInHost.SceneAsked);
		Assert.True(room.objectivewind.enabled);
		// From 1.15, 0.2 s leaves the game running, but a further 0.1 s fails it, hides the
		// controls and stops time.
		room.myTimer = 1.15f;
		Scene.Run(0.2f);
		Assert.False(room.failedwind.enabled);
		Scene.Run(0.1f);
		Assert.True(room.failedwind.enabled);
		Assert.False(room.CFPP_Controls.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void TheMilkPlaysTheEatClipWithTheControlsOffThenGoes()
	{
		gameplay room = Room(1);
		room.milkBowl.position = new Vector3(0f, 0f, 0.9f);
		Scene.Run(0.1f);
		Assert.True(room.drink.enabled);
		room.milk1();
		Scene.Run(0.1f);
		Assert.False(room.drink.enabled);
		Assert.True(Scene.Plays(room, "cu_cat_60_A_eat"));
		Assert.False(room.CFPP_Controls.activeSelf);
		Scene.Run(3f);
		Assert.True(room.CFPP_Controls.activeSelf);
		Assert.False(room.milk.activeSelf);
	}

	[Fact]
	public void PauseStopsTheClockAndTheMenuButtonsLeave()
	{
		gameplay room = Room(1);
		room.OnPause();
		Scene.Run(1f);
		Assert.True(room.PauseCanvas.enabled && !room.CFPP_Controls.activeSelf);
		Assert.Equal("79", room.txtTime.text);
		room.OnResume();
		Scene.Run(1f);
		Assert.Equal("78", room.txtTime.text);
		room.restart();
		Assert.Equal(4, StandInHost.SceneIndexAsked);
		room.Main_Menu();
		Assert.Equal("mainmenu", StandInHost.SceneAsked);
		Room(1);
		Assert.Null(StandInHost.SceneAsked);
		Scene.Press("escape");
		Assert.Equal("mainmenu", StandInHost.SceneAsked);
	}

	[Fact]
	public void ALevelCompletedAgainKeepsItsBetterStars()
	{
		Scene.Fresh();
		PlayerPrefs.SetInt("CurrentLevel", 4);
		// The later one-star completion does not lower the three stars saved first.
		LevelManger.ins.LevelCompleted(3);
		LevelManger.ins.LevelCompleted(1);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelStars4"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelUnlocked5"));
	}
}
