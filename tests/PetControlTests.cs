/*
 * Drives a PlayerController through held keys, buttons and stick axes, and checks its animation
 * clips, position and facing after set runs of time. Each test starts from Pet, which resets the
 * scene, so held input has to be released by the test itself before the next part begins.
 */
using UnityEngine;
using Xunit;

public class PetControlTests
{
	/// <summary>
	/// Sets walkIsDefault before any frame runs, then runs one 0.1 s frame so the pet has started
	/// before the caller checks it.
	/// </summary>
	static PlayerController Pet(bool walkIsDefault = false)
	{
		Scene.Fresh();
		PlayerController pet = Scene.Build<PlayerController>();
		pet.walkIsDefault = walkIsDefault;
		Scene.Run(0.1f);
		return pet;
	}

	[Fact]
	public void WalksRunsTurnsJumpsAndIdles()
	{
		PlayerController pet = Pet();
		Assert.True(Scene.Plays(pet, "idleAnimation"));
		StandInHost.SetKey("w", true);
		Scene.Run(1f);
		Assert.True(Scene.Plays(pet, "walkAnimation"));
		Assert.Equal(1.3f, pet.transform.position.z, 3);
		StandInHost.SetButton("Fire3", true);
		Scene.Run(1f);
		Assert.True(Scene.Plays(pet, "runAnimation"));
		// The second with Fire3 held adds 1.7 to the 1.3 walked in the second before, so running
		// covers 1.7 units a second.
		Assert.Equal(3f, pet.transform.position.z, 3);

		StandInHost.SetButton("Fire3", false);
		StandInHost.SetKey("w", false);
		StandInHost.SetKey("a", true);
		Scene.Run(1f);
		Assert.Equal(-1f, pet.transform.forward.x, 3);
		StandInHost.SetKey("a", false);

		Vector3 start = pet.transform.position;
		// Press uses up one frame, so 0.3 s after space is pressed the pet is rising with gravity
		// off; by 0.8 s gravity is back on while the jump clip still plays.
		Scene.Press("space");
		Assert.True(Scene.Plays(pet, "jumpAnimation"));
		Scene.Run(0.2f);
		Assert.False(pet.GetComponent<Rigidbody>().useGravity);
		Assert.True(pet.transform.position.y > start.y);
		Scene.Run(0.5f);
		Assert.True(pet.GetComponent<Rigidbody>().useGravity);
		Assert.True(Scene.Plays(pet, "jumpAnimation"));
		Scene.Run(1.1f);
		Assert.True(Scene.Plays(pet, "idleAnimation"));
	}

	[Fact]
	public void FSwitchesWalkAndRunTheStickMovesJAttacksAndAfterDieNothingMoves()
	{
		PlayerController pet = Pet(true);
		Scene.Press("f");
		StandInHost.SetKey("w", true);
		Scene.Run(0.5f);
		Assert.True(Scene.Plays(pet, "runAnimation"));
		// With walkIsDefault set, one press of f makes w run: 0.5 s covers 0.85, the same 1.7
		// units a second as in the first test.
		Assert.Equal(0.85f, pet.transform.position.z, 3);
		Scene.Press("f");
		Scene.Run(0.5f);
		Assert.True(Scene.Plays(pet, "walkAnimation"));
		StandInHost.SetKey("w", false);

		float before = pet.transform.position.z;
		StandInHost.SetAxis("Vertical", 1f);
		Scene.Run(0.5f);
		// The stick walks forward at 1.3 units a second, 0.65 in 0.5 s, and backward at the same
		// rate, which brings z back to where it started.
		Assert.Equal(before + 0.65f, pet.transform.position.z, 3);
		StandInHost.SetAxis("Vertical", -1f);
		Scene.Run(0.5f);
		Assert.Equal(before, pet.transform.position.z, 3);
		StandInHost.SetAxis("Vertical", 0f);
		StandInHost.SetAxis("Horizontal", -1f);
		Scene.Run(1f);
		Assert.Equal(-1f, pet.transform.forward.x, 3);
		StandInHost.SetAxis("Horizontal", 1f);
		Scene.Run(1f);
		Assert.Equal(1f, pet.transform.forward.z, 3);
		StandInHost.SetAxis("Horizontal", 0f);

		Scene.Press("j");
		Assert.True(Scene.Plays(pet, "attack"));

		pet.Die();
		float z = pet.transform.position.z;
		Scene.Press("space");
		Scene.Run(0.5f);
		Assert.Equal(z, pet.transform.position.z);
		Assert.True(Scene.Plays(pet, "dieAnimation"));
	}
}
