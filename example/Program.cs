// The start: a console host doing the engine's part for the opening of the game, built from the
// game's own scripts on the engine stand-in in stubs/.
using System;
using UnityEngine;
using UnityEngine.UI;

Engine.Scenes.AddRange (new[] { "launch", "menu", "game" });

// Scene 0: the launch object, kept across scenes, hands the ad SDK its name.
new GameObject ("AdGameObject").AddComponent<AdGameObject> ();
Engine.Frame (0.02f);
Application.LoadLevel ("menu");

// Scene 1: the level menu, with levels 0 and 1 unlocked.
Sysconfig.lastLevel = 1;
ButtonEvent menu = new GameObject ("Menu").AddComponent<ButtonEvent> ();
menu.strNextScencesName = "game";
menu.btns = new OpenLevelbtn[4];
for (int i = 0; i < menu.btns.Length; i++) {
	GameObject button = new GameObject ("Level" + i);
	button.AddComponent<Image> ();
	button.AddComponent<Button> ();
	menu.btns [i] = button.AddComponent<OpenLevelbtn> ();
	menu.btns [i].o1 = new Sprite { name = "o1" };
	menu.btns [i].o2 = new Sprite { name = "o2" };
}
new GameObject ("Banner").AddComponent<BannerAd> ();
Engine.Frame (0.02f);
foreach (OpenLevelbtn btn in menu.btns) {
	Console.WriteLine (btn.gameObject.name + ": state " + btn.state + ", sprite " + btn.GetComponent<Image> ().sprite.name);
}

foreach (int id in new[] { 3, 1 }) {
	Console.WriteLine ("Pressing Level" + id);
	menu.ChangeNextScenes (id);
	Console.WriteLine ("  level name stored: " + (Sysconfig.lastLevelName ?? "none") + "; scene: " + Application.loadedLevelName);
}
Console.WriteLine ("Interstitials shown: " + string.Join (", ", Adunion4Unity.Instance.interstitialsShown) + "; banner up: " + Adunion4Unity.Instance.bannerShown);
