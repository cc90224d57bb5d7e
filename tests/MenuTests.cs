/*
 * Tests menu and animation-event components in a simulated engine. Each test builds objects with
 * Make, sets their fields, then drives them by advancing time with Engine.Frame or by calling
 * handlers through SendMessage, and asserts on the resulting state. Static values on Sysconfig are
 * set and read inside the tests.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Adds Image and Button before OpenLevelbtn because the menu reads each button's Image sprite.
	/// The tests expect o2 on buttons with state 1 and o1 on buttons with state 0.
	/// </summary>
	static OpenLevelbtn LevelButton (Sprite o1, Sprite o2)
	{
		GameObject go = Make ("LevelButton");
		go.AddComponent<Image> ();
		go.AddComponent<Button> ();
		OpenLevelbtn btn = go.AddComponent<OpenLevelbtn> ();
		btn.o1 = o1;
		btn.o2 = o2;
		return btn;
	}

	[Fact]
	public void LevelSelectUnlocksUpToLastLevelAndLoadsOnlyAnUnlockedOne ()
	{
		Sprite o1 = new Sprite (), o2 = new Sprite ();
		// With lastLevel 1, the buttons at index 0 and 1 are expected to get state 1, and index 2
		// stays at 0.
		Sysconfig.lastLevel = 1;
		ButtonEvent menu = Make ("Menu").AddComponent<ButtonEvent> ();
		menu.strNextScencesName = "game";
		menu.btns = new[] { LevelButton (o1, o2), LevelButton (o1, o2), LevelButton (o1, o2) };
		// One frame lets the menu run its startup before the button states are read.
		Engine.Frame (0.1f);
		Assert.Equal (new[] { 1, 1, 0 }, System.Array.ConvertAll (menu.btns, b => b.state));
		Assert.Same (o2, menu.btns [1].GetComponent<Image> ().sprite);
		Assert.Same (o1, menu.btns [2].GetComponent<Image> ().sprite);
		// Index 2 is locked, so no name is recorded and scene 0 stays loaded. Index 1 then records
		// "level1" and loads the scene named in strNextScencesName.
		menu.ChangeNextScenes (2);
		Assert.Null (Sysconfig.lastLevelName);
		Assert.Equal (0, Application.loadedLevel);
		menu.ChangeNextScenes (1);
		Assert.Equal ("level1", Sysconfig.lastLevelName);
		Assert.Equal ("game", Application.loadedLevelName);
	}

	[Fact]
	public void MenuIntroPlaysThenRemovesTheMainMenu ()
	{
		GameObject go = Make ("Menu");
		Animation anim = go.AddComponent<Animation> ();
		ButtonEvent menu = go.AddComponent<ButtonEvent> ();
		menu.btns = new OpenLevelbtn[0];
		menu.MSKobject = Make ("MSK");
		menu.MSKobject.SetActive (false);
		menu.UIzhujiemian = Make ("UIzhujiemian");
		Engine.Frame (1f);
		go.SendMessage ("UIanimation");
		Assert.True (menu.MSKobject.activeSelf);
		Assert.True (anim.IsPlaying ("zhujiemian"));
		Assert.False (Ads.bannerShown);
		// After six more seconds UIzhujiemian still exists. After the seventh it has been
		// destroyed, which Unity's object-to-bool check reports as false.
		for (int i = 0; i < 6; i++) {
			Engine.Frame (1f);
		}
		Assert.True (menu.UIzhujiemian);
		Engine.Frame (1f);
		Assert.False (menu.UIzhujiemian);
	}

	[Fact]
	public void AnimationEventsToggleObjectsAndShowTheKeyIcon ()
	{
		GameObject go = Make ("Animated");
		AnimationEvent events = go.AddComponent<AnimationEvent> ();
		GameObject[] targets = {
			events.gameobjectA = Make ("A"), events.gameobjectB = Make ("B"), events.gameobjectC = Make ("C"),
			events.gameobjectD = Make ("D"), events.gameobjectE = Make ("E"), events.gameobjectF = Make ("F")
		};
		for (int i = 0; i < targets.Length; i++) {
			targets [i].SetActive (false);
			// Handler names are built from each letter; for example, index 0 gives
			// "GameobjectAEventssTateA". The A variant activates the target and the B variant
			// deactivates it.
			go.SendMessage ("Gameobject" + "ABCDEF" [i] + "EventssTateA");
			Assert.True (targets [i].activeSelf);
			go.SendMessage ("Gameobject" + "ABCDEF" [i] + "EventssTateB");
			Assert.False (targets [i].activeSelf);
		}
		// BTNkey goes on the same object so that SendMessage reaches its ShowKeyIcon handler.
		BTNkey key = go.AddComponent<BTNkey> ();
		key.keyIcon = Make ("KeyIcon");
		key.keyIcon.SetActive (false);
		go.SendMessage ("ShowKeyIcon");
		Assert.True (key.keyIcon.activeSelf);
	}
}
