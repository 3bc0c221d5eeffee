/*
 * Drives mainmenu through one session: the cat runs toward target at speed, ignores a layer-17
 * touch and eats after a layer-18 one, and each button or Escape swaps the enabled windows or
 * records a URL, scene or quit.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void OpensOnTheMainWindowTheCatWalksToTheTargetAndEatsAndTheButtonsAct()
	{
		Scene.Fresh("mainmenu");
		mainmenu menu = Scene.Build<mainmenu>();
		menu.speed = 1f;
		menu.target.position = new Vector3(2f, 0f, 0f);
		Scene.Run(0.5f);
		Assert.True(menu.mainmenuwind.enabled);
		Assert.False(menu.selectMode.enabled || menu.exitwind.enabled || menu.ratewind.enabled);
		Assert.True(Scene.Plays(menu, "run"));
		// Speed 1 for 0.5 s gives x 0.5; after 2 s more the cat stops at x 2 rather than passing
		// the target.
		Assert.Equal(0.5f, menu.transform.position.x, 3);

		Scene.Touch(menu, Scene.Thing("wall", 17));
		Scene.Run(2f);
		Assert.True(Scene.Plays(menu, "run"));
		Assert.Equal(2f, menu.transform.position.x, 3);
		Scene.Touch(menu, Scene.Thing("bowl", 18));
		Scene.Run(1f);
		Assert.True(Scene.Plays(menu, "cu_cat_60_A_eat"));
		Assert.Equal(0.9f, StandInHost.ClipTime(menu.GetComponent<Animation>()), 3);

		Scene.Press("escape");
		Assert.True(menu.ratewind.enabled && !menu.mainmenuwind.enabled);
		menu.rateUrl();
		Assert.Contains("store/apps/details?id=", StandInHost.UrlOpened);
		Assert.True(menu.mainmenuwind.enabled && !menu.ratewind.enabled);
		// A second Escape followed by main() ends on the main window with the rate window shut.
		Scene.Press("escape");
		menu.main();
		Assert.True(menu.mainmenuwind.enabled && !menu.ratewind.enabled);
		menu.exitwindfunc();
		Assert.True(menu.exitwind.enabled && !menu.mainmenuwind.enabled);
		menu.main();
		menu.selctmode();
		Assert.True(menu.selectMode.enabled && !menu.mainmenuwind.enabled && !menu.exitwind.enabled);
		menu.main();
		Assert.True(menu.mainmenuwind.enabled && !menu.selectMode.enabled);
		menu.moreapps();
		Assert.Contains("store/apps/dev?id=", StandInHost.UrlOpened);
		menu.timemode();
		Assert.Equal("LevelSelection", StandInHost.SceneAsked);
		menu.freemode();
		Assert.Equal("Loading", StandInHost.SceneAsked);
		// isFree is static, so what freemode sets outlives the menu object.
		Assert.True(mainmenu.isFree);
		Assert.False(StandInHost.QuitAsked);
		menu.yespressed();
		Assert.True(StandInHost.QuitAsked);
	}
}
