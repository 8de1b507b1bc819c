/*
 * Checks the scene-loading buttons. Each Press call builds a fresh one-button scene, then either
 * taps the button at the origin or calls a method on it. Each test then reads the scene index or
 * name that was loaded, the static flags and the StartApp request log. A SceneIndex of -1 is what
 * the tests expect when a tap is refused.
 */
using System;
using UnityEngine;
using Xunit;

public class SceneButtonTests : GameTest
{
	// Builds a scene with a tappable button carrying T and taps it (or calls it as a UI button).
	static void Press<T> (Action<T> set = null, Action<T> click = null) where T : MonoBehaviour, new ()
	{
		Host.BeginScene ();
		MainCamera ();
		// The AtMainMenu test finds this object by the name "HomeSound" to check that its sound
		// plays.
		var home = Obj ("HomeSound");
		home.AddComponent<AudioSource> ();
		var button = Box ("Button").AddComponent<T> ();
		set?.Invoke (button);
		Host.EndScene ();
		Host.Step ();
		// With no click action the button is tapped on screen at the origin, where its box sits;
		// otherwise the action runs and one frame passes.
		if (click == null)
			Tap (0, 0);
		else {
			click (button);
			Host.Step ();
		}
	}

	[Fact]
	public void A_tap_loads_the_scene_each_button_names ()
	{
		Press<ATLevelSelection> ();
		Assert.Equal (2, SceneIndex);
		Press<LoadSceneLevels> ();
		Assert.Equal (4, SceneIndex);
		Press<LoadSceneLevels1> ();
		Assert.Equal (1, SceneIndex);
		Press<LoadSceneLevels2> ();
		Assert.Equal (0, SceneIndex);
		Press<LoadSceneLevels3> ();
		Assert.Equal (1, SceneIndex);
		Press<playScene> ();
		Assert.Equal (6, SceneIndex);
		Press<GoHome> ();
		Assert.Equal (12, SceneIndex);
		// goToCompitition gets an empty click, so SceneIndex still holds 12 from GoHome.
		Press<goToCompitition> (click: b => { });
		Assert.Equal (12, SceneIndex);
		Press<LoadScene> (click: b => b.GoToLevelSelection ());
		Assert.Equal ("2", Scene);
		Press<LoadScene1> (b => b.scenename = "5-Cafe");
		Assert.Equal ("5-Cafe", Scene);
		Press<LoadScene1> (b => b.scenename = "7-Doctor", b => b.SwitchScene ());
		Assert.Equal ("7-Doctor", Scene);
		// The button is made inactive before its method is called directly.
		Press<TapDestroy> (b => b.gameObject.SetActive (false), b => b.GoToLevelSelection ());
		Assert.Equal (2, SceneIndex);
		Press<GoToLevelSelection> (b => {
			// Every pony part field points at the button itself, which then gets a SpriteRenderer.
			b.PonyEye = b.PonyHairHead = b.PonyHairTail = b.PonyDress = b.PonyWingOne = b.PonyWingTwo = b.PonyWingThree = b.gameObject;
			b.gameObject.AddComponent<SpriteRenderer> ();
		});
		Assert.Equal (2, SceneIndex);
	}

	[Fact]
	public void The_main_menu_button_plays_the_home_sound_and_asks_for_the_menu_ad ()
	{
		AudioSource sound = null;
		Press<AtMainMenu> (b => { b.level = 3; sound = GameObject.Find ("HomeSound").GetComponent<AudioSource> (); });
		Assert.Equal (3, SceneIndex);
		Assert.True (sound.isPlaying);
		Assert.Equal (new [] { "showAd" }, StartApp.StartAppWrapper.Requests);
	}

	[Fact]
	public void Next_ends_a_game_loop_counting_the_game_and_asking_for_the_ad ()
	{
		Press<NextScene> ();
		Assert.Equal (2, SceneIndex);
		Assert.Equal (1, AppController.gamePlayed);
		Assert.Equal (new [] { "showAd" }, StartApp.StartAppWrapper.Requests);
	}

	[Fact]
	public void Home_is_refused_while_an_order_is_open ()
	{
		Press<GoHome> (b => CustomerController.isTaskOpen = true);
		// With isTaskOpen set, GoHome loads nothing.
		Assert.Equal (-1, SceneIndex);
	}

	[Fact]
	public void A_level_button_grows_while_held_and_loads_on_release ()
	{
		Host.BeginScene ();
		MainCamera ();
		var button = Box ("Level").AddComponent<LevelChange> ();
		button.LevelNumber = 8;
		button.looping = true;
		button.forLoopGameOnly = 3;
		Host.EndScene ();
		Host.Step ();
		Host.Press (ScreenAt (0, 0));
		Host.Step ();
		// The button grows to 1.3 while held, returns to 1 on release and loads only on the frame
		// after that.
		Assert.Equal (1.3f, button.transform.localScale.x, 3);
		Host.Release ();
		Host.Step ();
		Assert.Equal (1f, button.transform.localScale.x, 3);
		Host.Step ();
		Assert.Equal (8, SceneIndex);
		// forLoopGameOnly is carried into AppController.LoopingScene.
		Assert.Equal (3, AppController.LoopingScene);
	}

	[Fact]
	public void A_level_button_takes_no_tap_while_a_dialogue_shows_or_isRatus_is_set ()
	{
		Host.BeginScene ();
		MainCamera ();
		var button = Box ("Level").AddComponent<LevelChange> ();
		Host.EndScene ();
		Host.Step ();
		AppController.isDialogue = true;
		Tap (0, 0);
		// isDialogue is cleared before isRatus is set, so each flag is shown to block the tap on
		// its own.
		AppController.isDialogue = false;
		EscapeScript.isRatus = true;
		Tap (0, 0);
		Host.Step ();
		Assert.Equal (-1, SceneIndex);
		Assert.Equal (1f, button.transform.localScale.x);
	}
}
