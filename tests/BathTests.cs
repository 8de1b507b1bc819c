/*
 * Plays the bath-time and mini-game behaviours frame by frame through the host: each test builds
 * objects between Host.BeginScene and Host.EndScene, steps once, then moves one finger with Press,
 * Move and Release or the Drag and Tap helpers. Results are read from positions, activeSelf and
 * static flags the behaviours share, and the early Assert.False checks show each test expects
 * those flags to begin false.
 */
using UnityEngine;
using Xunit;

public class BathTests : GameTest
{
	[Fact]
	public void Soap_shower_nine_bubbles_and_the_dryer_show_the_next_button_five_seconds_later ()
	{
		Host.BeginScene ();
		MainCamera ();
		var pony = Box ("Pony");
		Box ("Soap", -2, -4).AddComponent<DragSafi> ().OtherObject = pony;
		var shower = Box ("Shower", 2, -4);
		shower.AddComponent<showerDrag> ().OtherObject = pony;
		// Nine bubbles fill a 3 by 3 grid two units apart: i = 0 lands at (-2, 2), i = 4 at the
		// origin and i = 8 at (2, -2).
		for (int i = 0; i < 9; i++) {
			var bubble = Box ("Bubble", 2 * (i % 3) - 2, 2 - 2 * (i / 3));
			bubble.AddComponent<SpriteRenderer> ();
			bubble.AddComponent<Destroying> ().OtherObject = shower;
		}
		var dryer = Box ("Dryer", -3, 5).AddComponent<BurgerItemsDragg> ();
		dryer.OtherObject = Box ("Dryer target", 3, 5);
		dryer.Hint = Shown ("Dryer hint");
		var next = Obj ("Next");
		next.SetActive (false);
		Obj ("Check").AddComponent<CheckingBools> ().NextBtn = next;
		var photoNext = Obj ("Photo next");
		photoNext.SetActive (false);
		Obj ("Photo").AddComponent<LoadPhotoScene> ().NextBtn = photoNext;
		Host.EndScene ();
		Host.Step ();
		Drag (-2, -4, 0, 0);
		Assert.True (DragSafi.isSoap);
		Assert.False (showerDrag.isShower);
		// Twenty frames after the drop the soap is back at its start, (-2, -4).
		Host.Steps (20);
		Assert.True (GameObject.Find ("Soap").transform.position == new Vector3 (-2, -4, 0));
		// The shower washes the bubbles row by row and rests over the pony at the origin.
		Host.Press (ScreenAt (2, -4));
		Host.Step ();
		void Over (float x, float y) { Host.Move (ScreenAt (x, y)); Host.Step (); }
		// Five bubbles are passed, ending at the origin; ten frames held there set isShower, yet
		// isBlue stays false while four bubbles remain.
		Over (-2, 2); Over (0, 2); Over (2, 2); Over (2, 0); Over (0, 0);
		Host.Steps (10);
		Assert.True (showerDrag.isShower);
		Assert.False (Destroying.isBlue);
		// The last four bubbles complete the grid, and the frame after release sets isBlue.
		Over (-2, 0); Over (-2, -2); Over (0, -2); Over (2, -2);
		Host.Release ();
		Host.Step ();
		Assert.True (Destroying.isBlue);
		Assert.False (next.activeSelf);
		// The dryer is let go at (-2, 4), short of its target at (3, 5), and isDrayer is set all
		// the same.
		Drag (-3, 5, -2, 4);
		Assert.True (BurgerItemsDragg.isDrayer);
		// With one-second frames, Next is still hidden after four seconds and shown after six, so
		// it appears in between.
		Host.Steps (4, 1f);
		Assert.False (next.activeSelf);
		Host.Steps (2, 1f);
		Assert.True (next.activeSelf);
		Assert.True (photoNext.activeSelf);
	}

	[Fact]
	public void Eight_bubbles_are_not_enough_and_the_soap_waits_for_a_dialogue ()
	{
		Host.BeginScene ();
		MainCamera ();
		var shower = Box ("Shower", 2, -4);
		shower.AddComponent<showerDrag> ().OtherObject = Box ("Pony", 0, 3);
		for (int i = 0; i < 8; i++) {
			// All eight bubbles share (1, 0), so one shower drag there passes over every one, and
			// isBlue still stays false with fewer than nine.
			var bubble = Box ("Bubble", 1, 0);
			bubble.AddComponent<SpriteRenderer> ();
			bubble.AddComponent<Destroying> ().OtherObject = shower;
		}
		Host.EndScene ();
		Host.Step ();
		Drag (2, -4, 1, 0);
		Host.Steps (3);
		Assert.False (Destroying.isBlue);
		// With a dialogue open, the shower dropped on the pony at (0, 3) leaves isShower false.
		AppController.isDialogue = true;
		Host.Steps (20);
		Drag (2, -4, 0, 3);
		Assert.False (showerDrag.isShower);
	}

	[Fact]
	public void Dropped_items_stay_on_their_target_and_missed_ones_go_back ()
	{
		Host.BeginScene ();
		MainCamera ();
		var bread = Box ("Bread", -2, -4);
		var down = bread.AddComponent<BreadDownDrag> ();
		down.OtherObject = Box ("Plate", -2, 3);
		down.itSelfItem = bread;
		down.OffObjects = Obj ("Bread on plate");
		down.OffObjects.SetActive (false);
		down.Hint = Shown ("Bread hint");
		var cup = Box ("Cup", 2, -4);
		cup.AddComponent<AudioSource> ();
		var drag = cup.AddComponent<DragCup> ();
		drag.OtherObject = Box ("Table", 2, 3);
		drag.itSelfItem = cup;
		drag.OffObjects = Obj ("Cup on table");
		drag.OffObjects.SetActive (false);
		drag.Hint = Shown ("Cup hint");
		drag.hand = Obj ("Hand");
		drag.animation = Obj ("Steam");
		drag.animation.SetActive (false);
		Host.EndScene ();
		Host.Step ();
		// Bread let go at the origin, away from the plate, is back at its start 25 frames later.
		Drag (-2, -4, 0, 0);
		Host.Steps (25);
		Assert.True (bread.transform.position == new Vector3 (-2, -4, 0));
		// A drop on the plate hides the bread and shows OffObjects in its place.
		Drag (-2, -4, -2, 3);
		Assert.False (bread.activeSelf);
		Assert.True (down.OffObjects.activeSelf);
		// The cup on the table does the same, and also shows its steam object and plays its
		// AudioSource.
		Drag (2, -4, 2, 3);
		Assert.False (cup.activeSelf);
		Assert.True (drag.OffObjects.activeSelf);
		Assert.True (drag.animation.activeSelf);
		Assert.True (cup.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void The_hair_dryer_and_the_leaf_follow_the_finger_and_go_back ()
	{
		Host.BeginScene ();
		MainCamera ();
		var dryer = Box ("Hair dryer", -2, -4);
		dryer.AddComponent<HairDrayer> ();
		var leaf = Box ("Leaf", 2, -4);
		leaf.AddComponent<AudioSource> ();
		leaf.AddComponent<DestroyLeaf> ().hairDrayer = dryer;
		// The dryer's collider starts off; the leaf's drag and release turn it back on.
		dryer.GetComponent<Collider2D> ().enabled = false;
		Host.EndScene ();
		Host.Step ();
		Host.Press (ScreenAt (2, -4));
		Host.Step ();
		// While held, the leaf sits exactly under the finger and its sound plays; release returns
		// it to (2, -4).
		Host.Move (ScreenAt (1, 1));
		Host.Step ();
		Assert.True (leaf.transform.position == new Vector3 (1, 1, 0));
		Assert.True (leaf.GetComponent<AudioSource> ().isPlaying);
		Host.Release ();
		Host.Step ();
		Assert.True (leaf.transform.position == new Vector3 (2, -4, 0));
		Assert.True (dryer.GetComponent<Collider2D> ().enabled);

		Host.Press (ScreenAt (-2, -4));
		Host.Step ();
		Host.Move (ScreenAt (0, 2));
		Host.Step ();
		Assert.True (dryer.transform.position == new Vector3 (0, 2, 0));
		Host.Release ();
		Host.Step ();
		Assert.True (dryer.transform.position == new Vector3 (-2, -4, 0));
		// Even with isReadyToPaint set, the dryer ends the drag back at its start.
		AppController.isReadyToPaint = true;
		Drag (-2, -4, 0, 2, 1);
		Assert.True (dryer.transform.position == new Vector3 (-2, -4, 0));
	}

	[Fact]
	public void Three_taps_show_the_win ()
	{
		Host.BeginScene ();
		MainCamera ();
		var win = Obj ("Win");
		var button = Obj ("Button");
		win.SetActive (false);
		button.SetActive (false);
		for (int i = 0; i < 3; i++) {
			var tap = Box ("Tap " + i, -2 + 2 * i, 0).AddComponent<TapDestroy> ();
			tap.Win = win;
			tap.btn = button;
		}
		Host.EndScene ();
		Host.Step ();
		// A second tap on the first spot adds nothing, so Win and the button show only after the
		// third distinct tap.
		Tap (-2, 0);
		Tap (-2, 0);
		Tap (0, 0);
		Assert.False (win.activeSelf);
		Tap (2, 0);
		Assert.True (win.activeSelf);
		Assert.True (button.activeSelf);
	}

	[Fact]
	public void Lights_spawn_a_copy_every_spawn_rate_seconds ()
	{
		Host.BeginScene ();
		var light = Obj ("Light", 0, 4).AddComponent<LightBlink> ();
		light.enemy = Obj ("Spark", 9, 9);
		Host.EndScene ();
		// Seven half-second frames make 3.5 seconds, in which exactly two Spark copies appear,
		// found by their clone name.
		Host.Steps (7, 0.5f);
		var copies = System.Array.FindAll (GameObject.FindGameObjectsWithTag ("Untagged"), go => go.name == "Spark(Clone)");
		Assert.Equal (2, copies.Length);
		foreach (var copy in copies) {
			// Each copy keeps the light's height of 4 and lies within 1.4 units of its x of 0.
			Assert.InRange (copy.transform.position.x, -1.4f, 1.4f);
			Assert.Equal (4f, copy.transform.position.y);
		}
	}
}
