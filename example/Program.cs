// The host's part for the main menu: builds the menu scene's objects in code, as the scene would
// hold them, on the stand-in engine; runs frames until the cat reaches its target and touches the
// layer-18 trigger there; then clicks the buttons named on the command line ("escape" presses the
// Escape key), printing after each what shows and what the menu asked for.
using System;
using System.Linq;
using UnityEngine;

StandInHost.NewScene("mainmenu");
GameObject cat = new GameObject("cat");
Animation anim = cat.AddComponent<Animation>();
mainmenu menu = cat.AddComponent<mainmenu>();
menu.speed = 2f;
menu.target = new GameObject("target").transform;
menu.target.position = new Vector3(4f, 0f, 0f);
GameObject bowl = new GameObject("bowl");
bowl.layer = 18;
bowl.transform.position = menu.target.position;
Collider trigger = bowl.AddComponent<Collider>();
Canvas[] windows = { menu.mainmenuwind = Window("mainmenuwind"), menu.selectMode = Window("selectMode"),
	menu.exitwind = Window("exitwind"), menu.ratewind = Window("ratewind") };

StandInHost.RunFrame(1f / 30f);
Show("opened");
while (Vector3.Distance(cat.transform.position, bowl.transform.position) > 0.5f)
	StandInHost.RunFrame(1f / 30f);
cat.SendMessage("OnTriggerEnter", trigger);
StandInHost.RunFrame(1f / 30f);
Show("reached the target");

foreach (string button in args)
{
	if (button == "escape")
		StandInHost.SetKey("escape", true);
	else if (typeof(mainmenu).GetMethod(button) == null)
		Console.WriteLine(button + ": no such button");
	else
		cat.SendMessage(button);
	StandInHost.RunFrame(1f / 30f);
	StandInHost.SetKey("escape", false);
	Show(button);
}

Canvas Window(string name)
{
	return new GameObject(name).AddComponent<Canvas>();
}

void Show(string step)
{
	Console.WriteLine("{0}: windows [{1}], clip {2}, cat at {3}", step,
		string.Join(", ", windows.Where(window => window.enabled).Select(window => window.name)),
		new[] { "run", "cu_cat_60_A_eat" }.FirstOrDefault(anim.IsPlaying), cat.transform.position);
	Console.WriteLine("  asked so far: scene {0}{1}, url {2}, quit {3}", StandInHost.SceneAsked ?? "none",
		mainmenu.isFree ? " (free mode)" : "", StandInHost.UrlOpened ?? "none", StandInHost.QuitAsked ? "yes" : "no");
}
