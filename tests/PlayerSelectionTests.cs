/*
 * Saves pet index 1, then checks after one frame that PlayerSelection shows only that one of its
 * three pets and aims the ARPGcameraC at it, moving the camera to the pet's x of 5.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerSelectionTests
{
	[Fact]
	public void ShowsOnlyTheSavedPetAndTheCameraFollowsIt()
	{
		Scene.Fresh();
		PlayerPrefs.SetInt("PlayerIndex", 1);
		ARPGcameraC camera = new GameObject("camera").AddComponent<ARPGcameraC>();
		PlayerSelection selection = Scene.Build<PlayerSelection>();
		selection.PlayerOn = Scene.Parts<GameObject>(3, "pet");
		selection.PlayerOn[1].transform.position = new Vector3(5f, 0f, 0f);
		Scene.Run(0.1f);
		Assert.Equal(new[] { false, true, false }, selection.PlayerOn.Select(pet => pet.activeSelf));
		Assert.Same(selection.PlayerOn[1].transform, camera.targetBody);
		Assert.Equal(5f, camera.transform.position.x);
	}
}
