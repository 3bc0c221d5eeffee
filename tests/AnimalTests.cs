/*
 * Builds each animal script through Scene, moves the objects they react to, runs the frames and
 * checks the clip, sound, position or facing that each one ends up with.
 */
using UnityEngine;
using Xunit;

public class AnimalTests
{
	[Fact]
	public void AnimalsPlayTheirClipsAndFollowersMove()
	{
		Scene.Fresh();
		DogAnimation dog = Scene.Build<DogAnimation>();
		dog.other.position = new Vector3(0f, 0f, -20f);
		animatehorse1 horse = Scene.Build<animatehorse1>();
		horse.myTimer = 35f;
		MoveTowards walker = Scene.Build<MoveTowards>();
		walker.speed = 1f;
		walker.target.position = new Vector3(5f, 0f, 0f);
		followcamera follower = Scene.Build<followcamera>();
		follower.speed = 2f;
		follower.target.position = new Vector3(0f, 0f, 10f);
		chickenanimation chicken = Scene.Build<chickenanimation>();
		roster rooster = Scene.Build<roster>();
		Scene.Run(1f);
		Assert.True(Scene.Plays(dog, "Idled"));
		Assert.True(Scene.Plays(horse, "Idlle"));
		Assert.True(Scene.Plays(walker, "walk"));
		// Speed 1 for 1 s moves the walker 1 unit toward x 5; the follower at speed 2 covers 2
		// units toward z 10.
		Assert.Equal(1f, walker.transform.position.x, 3);
		Assert.Equal(2f, follower.transform.position.z, 3);
		Assert.True(Scene.Plays(chicken, "idle") && Scene.Plays(rooster, "walk"));

		dog.other.position = new Vector3(0f, 0f, -5f);
		horse.myTimer = 25f;
		Scene.Touch(walker, Scene.Thing("Enemy"));
		Scene.Run(1f);
		Assert.True(Scene.Plays(dog, "Attack"));
		Assert.True(dog.GetComponent<AudioSource>().isPlaying);
		// With other moved to z -5, the dog turns to face it, so its forward points along -z.
		Assert.Equal(-1f, dog.transform.forward.z, 3);
		Assert.True(Scene.Plays(horse, "Sleep"));
		Assert.True(Scene.Plays(walker, "idle"));
		Assert.Equal(1f, walker.transform.position.x, 3);
	}

	[Fact]
	public void TheDogStopsItsSoundWhenOtherLeavesAndRestsByItsTimer()
	{
		Scene.Fresh();
		DogAnimation dog = Scene.Build<DogAnimation>();
		dog.other.position = new Vector3(0f, 0f, 10f);
		Scene.Run(0.1f);
		Assert.True(dog.GetComponent<AudioSource>().isPlaying);
		// Expects the sound to stop once other moves from z 10 to 10.5, and the clip to follow
		// myTimer: 80 gives Rest, 58.5 Stund Up, 30 eating.
		dog.other.position = new Vector3(0f, 0f, 10.5f);
		dog.myTimer = 80f;
		Scene.Run(0.1f);
		Assert.False(dog.GetComponent<AudioSource>().isPlaying);
		Assert.True(Scene.Plays(dog, "Rest"));
		dog.myTimer = 58.5f;
		Scene.Run(0.1f);
		Assert.True(Scene.Plays(dog, "Stund Up"));
		dog.myTimer = 30f;
		Scene.Run(0.1f);
		Assert.True(Scene.Plays(dog, "start & End Eating"));
	}
}
