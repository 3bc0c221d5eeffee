/*
 * Checks gameplay1: it resets Totalscore, shows 1 after 1.5 s, scores a pickup once however often
 * it is hit, opens a canvas on the layer-13 door and asks for each door's scene.
 */
using System;
using UnityEngine;
using Xunit;

public class FreeRoomTests
{
	[Fact]
	public void ClearsTheScoreCountsUpScoresPickupsOnceAndDoorsLoadTheirRooms()
	{
		Scene.Fresh();
		PlayerPrefs.SetInt("Totalscore", 500);
		gameplay1 room = Scene.Build<gameplay1>();
		room.milkBowl.position = new Vector3(10f, 0f, 0f);
		Scene.Run(1.5f);
		Assert.Equal("1", room.txtTime.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Totalscore"));
		GameObject pickup = Scene.Thing("pickup", 9);
		Scene.Touch(room, pickup);
		Scene.Touch(room, pickup);
		Scene.Bump(room, pickup);
		// Two touches and a bump on one pickup add 100 only once.
		Assert.Equal(100, PlayerPrefs.GetInt("Totalscore"));
		Assert.Equal("100", room.txttotalscore.text);
		Scene.Touch(room, Scene.Thing("door", 13));
		Assert.True(room.Drawnroomcanvas.enabled);

		Action[] doors = { room.studyRoomdoor1, room.drawnRoomdoor1, room.Lawnopen, room.bedroom };
		string[] rooms = { "StudyRoom2", "DrwngRom2", "Lawn2", "BedRoom2" };
		for (int i = 0; i < 4; i++)
		{
			doors[i]();
			Assert.Equal(rooms[i], StandInHost.SceneAsked);
		}
	}
}
