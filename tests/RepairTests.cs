/*
 * Builds a repair scene where a draggable cleaner wipes dust objects that each need two wipes, and
 * a hammer is dragged onto a table that needs two repairs. The tests drive input through Host and
 * read sprite alpha, Animator parameters and the static flags on RepaingSceneEnding and
 * tableScript. RepairScene must run first, because Wipe and Repair drag from the positions it
 * sets: cleaner at (0,-4), hammer at (3,-5), table at (0,-1). The home object is activated only
 * after both the dust and the hammer work are done.
 */
using UnityEngine;
using Xunit;

public class RepairTests : GameTest
{
	GameObject cleaner, home, hammerParent, hammer;
	GameObject[] dust;
	Animator blow;

	void RepairScene (int dusty = 2)
	{
		Host.BeginScene ();
		MainCamera ();
		Effects ();
		var cleanerParent = Obj ("Cleaner parent");
		cleanerParent.AddComponent<AudioSource> ();
		cleaner = Box ("Cleaner", 0, -4, cleanerParent);
		cleaner.AddComponent<AudioSource> ();
		cleaner.AddComponent<DragCleaner> ().scale = new Vector3 (1.2f, 1.2f, 1);
		// Dust i sits at x = -2 + 4i, so with the default of two the objects are at (-2,2) and
		// (2,2), the points the tests wipe.
		dust = new GameObject[dusty];
		for (int i = 0; i < dusty; i++) {
			dust [i] = Box ("Dust " + i, -2 + 4 * i, 2);
			dust [i].AddComponent<SpriteRenderer> ();
			Obj ("Wipe hint", 0, 0, dust [i]);
			var clean = dust [i].AddComponent<cleningObjectScript> ();
			clean.cleanerObject = cleaner;
			// With wipes = 2 the tests see alpha go from 1 to 0.5 after one wipe and to 0 after
			// the second.
			clean.totalCleaeningObject = dusty;
			clean.wipes = 2;
		}
		hammerParent = Obj ("Hammer parent");
		hammerParent.AddComponent<AudioSource> ();
		hammerParent.AddComponent<hamerParent> ();
		blow = hammerParent.AddComponent<Animator> ();
		hammer = Box ("Hammer", 3, -5, hammerParent);
		hammer.AddComponent<hamerScript> ().scale = Vector3.one;
		var table = Box ("Table", 0, -1).AddComponent<tableScript> ();
		table.repairObjects = 2;
		table.hamer = hammerParent;
		home = Obj ("Home");
		// Home starts inactive, so the final assertion shows the ending turned it on.
		home.SetActive (false);
		Obj ("Ending").AddComponent<RepaingSceneEnding> ().home = home;
		Host.EndScene ();
		Host.Step (0.6f);
	}

	// Drags the cleaner onto the dust, lets go and taps it there again at once: one wipe.
	void Wipe (float x, float y)
	{
		Drag (0, -4, x, y, 2);
		Host.Press (ScreenAt (x, y));
		Host.Step ();
		// The tap is held for 0.6 s before release, the same span RepairScene steps through after
		// building the scene.
		Host.Step (0.6f);
		Host.Release ();
		Host.Step ();
		// These frames let the cleaner ease back, so it is at (0,-4) again when the next Wipe
		// starts its drag.
		Host.Steps (25);
	}

	// Drags the hammer onto the table; the blow clip plays its events once its trigger is set,
	// and the hammer eases home.
	void Repair ()
	{
		// Clearing "hit" first makes the assertion below prove that this drag set it.
		blow.SetBool ("hit", false);
		Drag (3, -5, 0, -1, 2);
		Assert.True (blow.GetBool ("hit"));
		// StartAnim and EndAnim are sent in that order; the third test shows the hammer takes no
		// drag between them.
		hammerParent.SendMessage ("StartAnim");
		hammerParent.SendMessage ("EndAnim");
		// These frames let the hammer return to (3,-5), where the next Repair's drag begins.
		Host.Steps (20);
	}

	[Fact]
	public void Dusting_every_object_and_hammering_every_repair_ends_the_scene ()
	{
		RepairScene ();
		Wipe (-2, 2);
		Assert.Equal (0.5f, dust [0].GetComponent<SpriteRenderer> ().color.a, 3);
		Assert.True (cleaner.transform.position == new Vector3 (0, -4, 0));
		Wipe (-2, 2);
		Wipe (2, 2);
		// Two wipes on the first dust and one on the second leave DustDone false; it turns true
		// only on the final wipe.
		Assert.False (RepaingSceneEnding.DustDone);
		Wipe (2, 2);
		Assert.Equal (0f, dust [1].GetComponent<SpriteRenderer> ().color.a, 3);
		Assert.True (RepaingSceneEnding.DustDone);
		// Finished dust alone does not bring up home.
		Assert.False (home.activeSelf);

		// (3,-1) is off the table at (0,-1), so this drag must not set "hit".
		Drag (3, -5, 3, -1, 2);
		Host.Steps (20);
		Assert.False (blow.GetBool ("hit"));
		Repair ();
		Assert.Equal (1, tableScript.RepairDoneCount);
		// The table was given repairObjects = 2, so hamerDone waits for the second repair.
		Assert.False (RepaingSceneEnding.hamerDone);
		Repair ();
		Assert.True (RepaingSceneEnding.hamerDone);
		// Home becomes active one frame after hamerDone is set.
		Host.Step ();
		Assert.True (home.activeSelf);
	}

	[Fact]
	public void A_wipe_counts_once_per_delay_and_the_hint_shows_while_the_cleaner_is_held ()
	{
		RepairScene (1);
		Drag (0, -4, -2, 2, 2);
		Host.Press (ScreenAt (-2, 2));
		Host.Step ();
		// The wipe hint, the dust's only child, shows while the cleaner is held on it and hides on
		// release.
		Assert.True (dust [0].transform.GetChild (0).gameObject.activeSelf);
		Host.Release ();
		Host.Step ();
		Assert.False (dust [0].transform.GetChild (0).gameObject.activeSelf);
		Host.Press (ScreenAt (-2, 2));
		Host.Step ();
		// Only this second press on the dust is where a wipe shows, halving alpha.
		Assert.Equal (0.5f, dust [0].GetComponent<SpriteRenderer> ().color.a, 3);
	}

	[Fact]
	public void The_hammer_takes_no_drag_while_its_blow_plays ()
	{
		RepairScene ();
		hammerParent.SendMessage ("StartAnim");
		// StartAnim plays the hammer parent's AudioSource.
		Assert.True (hammerParent.GetComponent<AudioSource> ().isPlaying);
		Drag (3, -5, 0, -1, 2);
		Assert.True (hammer.transform.position == new Vector3 (3, -5, 0));
		Assert.False (blow.GetBool ("hit"));
		hammerParent.SendMessage ("EndAnim");
		Drag (3, -5, 0, -1, 2);
		Assert.False (hammer.transform.position == new Vector3 (3, -5, 0));
	}
}
