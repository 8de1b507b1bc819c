/*
 * Checks the pony dress-up. Four pickers in a left column restyle the pony's hair, wings, eyes and
 * dress, and LevelCompleteScript shows the next icon once all four are chosen. The choices outlive
 * the scene: the second test loads scene 2, builds a fresh pony, and three scripts there restore
 * its sprites from resource paths registered beforehand. BoolDisable resets the static pick and
 * bath flags at a new level, and the last test covers tab, level-panel and start-button switching.
 */
using UnityEngine;
using Xunit;

public class DressUpTests : GameTest
{
	/// <summary>
	/// Pony parts and the next icon, kept by DressUpScene for the asserts.
	/// </summary>
	GameObject eyes, hairHead, hairTail, dress, next;
	GameObject[] wings;

	// The dress-up: hair, wings, eyes and dress pickers (left column) and the pony's parts.
	void DressUpScene ()
	{
		// The pickers sit at x = -2 and y = 3, 1, -1 and -3, so the tests reach them by tapping
		// those points.
		MainCamera ();
		Obj ("Items").AddComponent<AudioSource> ();
		eyes = Shown ("Eyes", 3);
		hairHead = Shown ("Hair head", 3);
		hairTail = Shown ("Hair tail", 3);
		dress = Shown ("Dress", 3);
		wings = new [] { Shown ("Wing 1", 3), Shown ("Wing 2", 3), Shown ("Wing 3", 3) };
		var hair = Box ("Hair 2", -2, 3).AddComponent<changeHair> ();
		hair.SpriteHeadIcon = hairHead;
		hair.SpriteTailIcon = hairTail;
		hair.ReplaceHeadIcon = MakeSprite ("head 2");
		hair.ReplaceTailIcon = MakeSprite ("tail 2");
		var wing = Box ("Wings 1", -2, 1).AddComponent<ChangeWings> ();
		wing.SpriteIcon = wings;
		wing.ReplaceIcon = new [] { MakeSprite ("wing a"), MakeSprite ("wing b"), MakeSprite ("wing c") };
		// Eyes and dress use the same component, and value 1 and value 2 tell the two pickers
		// apart.
		var eye = Box ("Eyes 3", -2, -1).AddComponent<changeSprtieScripts> ();
		eye.value = 1;
		eye.SpriteIcon = eyes;
		eye.ReplaceIcon = MakeSprite ("eye 3");
		var gown = Box ("Dress 4", -2, -3).AddComponent<changeSprtieScripts> ();
		gown.value = 2;
		gown.SpriteIcon = dress;
		gown.ReplaceIcon = MakeSprite ("dress 4");
		next = Obj ("Next");
		next.SetActive (false);
		Obj ("Level").AddComponent<LevelCompleteScript> ().NextIconObj = next;
	}

	[Fact]
	public void Picks_dress_the_pony_and_the_next_icon_shows_once_all_four_are_picked ()
	{
		Host.BeginScene ();
		DressUpScene ();
		Host.EndScene ();
		Host.Step ();
		Tap (-2, 3);
		Tap (-2, 1);
		Tap (-2, -1);
		// Three picks are not enough; the dress pick completes the set and shows the next icon.
		Assert.False (next.activeSelf);
		Tap (-2, -3);
		Assert.True (next.activeSelf);
		Assert.Equal ("head 2", hairHead.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("tail 2", hairTail.GetComponent<SpriteRenderer> ().sprite.name);
		// Each wing takes its own replacement, so wing 3 ends up with "wing c".
		Assert.Equal ("wing c", wings [2].GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("eye 3", eyes.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("dress 4", dress.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.True (GameObject.Find ("Items").GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void The_pony_keeps_its_picks_in_every_later_scene ()
	{
		// The later scene finds the chosen sprites through these resource paths, so each must be
		// registered under the picked name.
		foreach (var path in new [] { "eye/eyes/eye 3", "hair/large_on_the_horse/head 2", "hair/large_on_the_horse/tail 2",
			"dresses/Dresses/dress 4", "wings/wing/wing a", "wings/wing/wing b", "wings/wing/wing c" })
			ResourceSprite (path);
		Host.BeginScene ();
		DressUpScene ();
		Host.EndScene ();
		Host.Step ();
		foreach (var y in new [] { 3, 1, -1, -3 })
			Tap (-2, y);
		UnityEngine.SceneManagement.SceneManager.LoadScene (2);
		Host.Step ();

		Host.BeginScene ();
		var pony = new [] { Shown ("Eye"), Shown ("Head"), Shown ("Tail"), Shown ("Dress"), Shown ("Wing 1"), Shown ("Wing 2"), Shown ("Wing 3") };
		var body = Obj ("Body");
		var selection = Obj ("Selection");
		selection.SetActive (false);
		var s1 = selection.AddComponent<GoToLevelSelection> ();
		var s2 = selection.AddComponent<ChangingDressUpScript> ();
		var s3 = selection.AddComponent<PriviousItems> ();
		s1.PonyEye = s2.PonyEye = s3.PonyEye = pony [0];
		s1.PonyHairHead = s2.PonyHairHead = s3.PonyHairHead = pony [1];
		s1.PonyHairTail = s2.PonyHairTail = s3.PonyHairTail = pony [2];
		s1.PonyDress = s2.PonyDress = s3.PonyDress = pony [3];
		s1.PonyWingOne = s2.PonyWingOne = s3.PonyWingOne = pony [4];
		s1.PonyWingTwo = s2.PonyWingTwo = s3.PonyWingTwo = pony [5];
		s1.PonyWingThree = s2.PonyWingThree = s3.PonyWingThree = pony [6];
		// All five body slots point at one object.
		s2.body1 = s2.body2 = s2.body3 = s2.body4 = s2.body5 = body;
		Host.EndScene ();
		var names = new [] { "eye 3", "head 2", "tail 2", "dress 4", "wing a", "wing b", "wing c" };
		// Each pass clears every sprite, disables one of the three scripts and reactivates the
		// object. All seven parts must come back with that script turned off.
		foreach (var script in new MonoBehaviour[] { s1, s2, s3 }) {
			foreach (var part in pony)
				part.GetComponent<SpriteRenderer> ().sprite = null;
			script.enabled = false;
			selection.SetActive (true);
			for (int i = 0; i < pony.Length; i++)
				Assert.Equal (names [i], pony [i].GetComponent<SpriteRenderer> ().sprite.name);
			selection.SetActive (false);
			script.enabled = true;
		}
	}

	[Fact]
	public void A_new_level_clears_the_picks_and_the_bath_flags ()
	{
		// Flags are raised before the scene so BoolDisable can be seen clearing them when it
		// starts.
		changeHair.isHairSelect = ChangeWings.isWingSelect = changeSprtieScripts.isEyeSelect = changeSprtieScripts.isDressSelect = true;
		DragSafi.isSoap = showerDrag.isShower = Destroying.isBlue = BurgerItemsDragg.isDrayer = true;
		Host.BeginScene ();
		Obj ("Level").AddComponent<BoolDisable> ();
		Host.EndScene ();
		Assert.False (changeHair.isHairSelect || ChangeWings.isWingSelect || changeSprtieScripts.isEyeSelect || changeSprtieScripts.isDressSelect);
		Assert.False (DragSafi.isSoap || showerDrag.isShower || Destroying.isBlue || BurgerItemsDragg.isDrayer);
	}

	[Fact]
	public void Tabs_and_panels_swap_what_is_shown ()
	{
		Host.BeginScene ();
		MainCamera ();
		Obj ("Btn").AddComponent<AudioSource> ();
		var bars = new [] { Obj ("Bar 1"), Obj ("Bar 2"), Obj ("Bar 3"), Obj ("Bar 4") };
		var tab = Box ("Tab 3", -2, 0).AddComponent<ClickScript> ();
		// value 3 shows only the third bar.
		tab.value = 3;
		tab.BarObject = bars;
		var scenes = new [] { Obj ("First"), Obj ("Second"), Obj ("Third"), Obj ("Fourth"), Obj ("Fifth"), Obj ("Pony"), Obj ("Next") };
		scenes [4].SetActive (false);
		var direct = Box ("Direct", 2, 0).AddComponent<DirectLevelLoad> ();
		direct.firstScene = scenes [0]; direct.secondScene = scenes [1]; direct.thirdScene = scenes [2];
		direct.fourthScene = scenes [3]; direct.fifthScene = scenes [4]; direct.pony = scenes [5]; direct.nextBtn = scenes [6];
		var start = Box ("Start", 0, 3);
		var after = Obj ("After");
		after.SetActive (false);
		var startScene = start.AddComponent<StartScene> ();
		startScene.thisObj = start;
		startScene.nextObj = after;
		Host.EndScene ();
		Host.Step ();
		Tap (-2, 0);
		Assert.Equal (new [] { false, false, true, false }, System.Array.ConvertAll (bars, b => b.activeSelf));
		// DirectLevelLoad shows only the fifth scene and hides the rest, including the pony and
		// the next button.
		Tap (2, 0);
		Assert.Equal (new [] { false, false, false, false, true, false, false }, System.Array.ConvertAll (scenes, s => s.activeSelf));
		// StartScene hides itself and shows its next object.
		Tap (0, 3);
		Assert.False (start.activeSelf);
		Assert.True (after.activeSelf);
	}
}
