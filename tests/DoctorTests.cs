/*
 * Exercises the doctor scene, where treatments set workDoneCheck flags: the three bandages counted
 * as one task, nose drops, eye drops, lip cream, the x-ray puzzle and the capsule. DoctorScene
 * builds every object at fixed world positions and keeps the ones the tests inspect in fields. The
 * tests drag items onto targets, step the host and send animation-end messages by name.
 * ItemHandler.IsAnyWorkContinue allows one treatment at a time, btn_xray.isXray blocks other work
 * during the puzzle, and capsulDraging.IsLipsOk holds back the capsule.
 */
using UnityEngine;
using Xunit;

public class DoctorTests : GameTest
{
	/// <summary>
	/// Set by DoctorScene and read by the tests; every test rebuilds them.
	/// </summary>
	GameObject bar, home, hand, xrayButton, xrayDialog, ticks, noseDrops, capsule;
	GameObject[] bandages;

	/// <summary>
	/// Each animated object gets an Animator so the tests can read its bools.
	/// </summary>
	static GameObject Animated (string name, GameObject parent = null)
	{
		var go = Obj (name, 0, 0, parent);
		go.AddComponent<Animator> ();
		return go;
	}

	/// <summary>
	/// A drop target is a box that also carries a sprite and a sound.
	/// </summary>
	static GameObject Target (string name, float x, float y, GameObject parent = null)
	{
		var target = Box (name, x, y, parent);
		target.AddComponent<SpriteRenderer> ();
		target.AddComponent<AudioSource> ();
		return target;
	}

	// A drop (nose, eye, lips) dragged onto its target, whose animation then reports the task.
	static GameObject Treatment (string name, float x, GameObject animator)
	{
		var drops = Box (name, x, -5);
		drops.AddComponent<AudioSource> ();
		var drag = drops.AddComponent<DrageTriggerAnim> ();
		drag.triggerAnimObject = Target (name + " target", x, 4);
		drag.Animator = animator;
		return drops;
	}

	/// <summary>
	/// Bandages and wounds share the columns x = -3, -1.5 and 0, at y -5 and y 4. Nose and eye
	/// drops sit at x = 1.5 and 3, the capsule at (-1.5, -2.5) and the x-ray button at (3, -2.5).
	/// The x-ray pieces sit at y 0 with their outlines at y 5.5.
	/// </summary>
	void DoctorScene ()
	{
		Host.BeginScene ();
		MainCamera ();
		Effects ();
		var check = Obj ("Tasks").AddComponent<workDoneCheck> ();
		// Six flags, one per treatment; the ticks below read them through itemNumber 0 to 5.
		check.WorkDone = new bool[6];
		check.Bar = bar = Animated ("Bar");
		check.home = home = Obj ("Home");
		check.Book = Obj ("Book");
		home.SetActive (false);
		check.Book.SetActive (false);
		Obj ("Handler").AddComponent<ItemHandler> ();
		hand = Animated ("Hand");
		hand.AddComponent<handTrayScript> ();
		hand.SetActive (false);
		var handChild = Obj ("Hand child");
		handChild.AddComponent<SpriteRenderer> ();
		bandages = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Each bandage hint sits on its wound and shares the same hand and hand child.
			var hint = Target ("Bandage hint " + i, -3 + 1.5f * i, 4);
			var move = hint.AddComponent<bandageHintEndAnim> ();
			move.HandAnim = hand;
			move.ChiledHandAnim = handChild;
			move.endPosition = new Vector3 (0, -6, 0);
			bandages [i] = Box ("Bandage " + i, -3 + 1.5f * i, -5);
			bandages [i].AddComponent<AudioSource> ();
			var fix = bandages [i].AddComponent<WoundBandageFixing> ();
			fix.hintBandage = hint;
			fix.OtherObject = Box ("Wound " + i, -3 + 1.5f * i, 4);
		}
		var face = Animated ("Face");
		face.AddComponent<noseAinmScript> ();
		noseDrops = Treatment ("Nose drops", 1.5f, face);
		Treatment ("Eye drops", 3, face);
		var lips = Animated ("Lips");
		var lipsDone = lips.AddComponent<noseAinmScript> ();
		lipsDone.MedPotCap = Animated ("Pot cap");
		lipsDone.LipsParent = Animated ("Lips parent");
		// Treatment puts every drop at y -5, which would place the lip cream on bandage 0 at x =
		// -3, so it is moved to y -2.5.
		Treatment ("Lip cream", -3, lips).transform.position = new Vector3 (-3, -2.5f, 0);

		var miniGame = Obj ("X-ray game");
		miniGame.SetActive (false);
		xrayButton = Box ("X-ray button", 3, -2.5f);
		xrayButton.AddComponent<AudioSource> ();
		xrayButton.AddComponent<btn_xray> ().MiniGame = miniGame;
		xrayDialog = Animated ("X-ray dialog");
		var done = xrayDialog.AddComponent<xrayDialogScript> ();
		done.parent = miniGame;
		done.btnxray = xrayButton;
		// The three x-ray pieces inside the hidden mini-game all report to the same dialog.
		for (int i = 0; i < 3; i++) {
			var piece = Box ("X-ray piece " + i, -3 + 1.5f * i, 0, miniGame);
			piece.AddComponent<AudioSource> ();
			var drag = piece.AddComponent<XrayItemDrage> ();
			drag.RefrencceItem = Target ("X-ray outline " + i, -3 + 1.5f * i, 5.5f, miniGame);
			drag.dialog = xrayDialog;
		}

		var capsuleFace = Animated ("Capsule face");
		capsule = Box ("Capsule", -1.5f, -2.5f);
		capsule.AddComponent<AudioSource> ();
		capsuleFace.AddComponent<noseAinmScript> ().CapsuleItem = capsule;
		var swallow = capsule.AddComponent<capsulDraging> ();
		swallow.triggerAnimObject = Target ("Mouth", 1.5f, 2);
		swallow.Animator = capsuleFace;

		ticks = Obj ("Ticks");
		for (int i = 0; i < 6; i++) {
			var tick = Obj ("Tick " + i, 0, 0, ticks);
			tick.AddComponent<SpriteRenderer> ();
			tick.AddComponent<checkTickStatus> ().itemNumber = i;
		}
		ticks.SetActive (false);
		Host.EndScene ();
		Host.Step ();
	}

	/// <summary>
	/// Drags bandage i onto its wound, runs two 1 s steps and 25 frames, then delivers the hand's
	/// AtAnimEnd message.
	/// </summary>
	void Bandage (int i)
	{
		Drag (-3 + 1.5f * i, -5, -3 + 1.5f * i, 4);
		Host.Steps (2, 1f);
		Host.Steps (25);
		hand.SendMessage ("AtAnimEnd");
	}

	[Fact]
	public void Six_treatments_move_the_bar_at_three_and_show_home_at_six ()
	{
		DoctorScene ();
		for (int i = 0; i < 3; i++) {
			Bandage (i);
			Assert.False (bandages [i].activeSelf);
			Assert.True (hand.GetComponent<Animator> ().GetBool ("exit"));
		}
		// Together, the three bandages set task 0 and free the handler for the next treatment.
		Assert.True (workDoneCheck._workDone [0]);
		Assert.False (ItemHandler.IsAnyWorkContinue);

		Drag (1.5f, -5, 1.5f, 4);
		Assert.True (GameObject.Find ("Face").GetComponent<Animator> ().GetBool ("start"));
		GameObject.Find ("Face").SendMessage ("AnimNoseEnd");
		Drag (3, -5, 3, 4);
		GameObject.Find ("Face").SendMessage ("AnimEyeDone");
		// Bandages, nose and eye make three tasks, which starts the bar's move, while home still
		// waits.
		Assert.True (bar.GetComponent<Animator> ().GetBool ("move"));
		Assert.False (home.activeSelf);

		Drag (-3, -2.5f, -3, 4);
		GameObject.Find ("Lips").SendMessage ("LipsDone");
		Assert.True (capsulDraging.IsLipsOk);
		Assert.True (GameObject.Find ("Pot cap").GetComponent<Animator> ().GetBool ("Open"));

		// The x-ray button sets isXray. Once all three pieces are placed, the dialog's Close bool
		// rises only after 40 more steps.
		Tap (3, -2.5f);
		Assert.True (btn_xray.isXray);
		for (int i = 0; i < 3; i++)
			Drag (-3 + 1.5f * i, 0, -3 + 1.5f * i, 5.5f);
		Assert.False (xrayDialog.GetComponent<Animator> ().GetBool ("Close"));
		Host.Steps (40);
		Assert.True (xrayDialog.GetComponent<Animator> ().GetBool ("Close"));
		xrayDialog.SendMessage ("DoneXray");
		Assert.False (btn_xray.isXray);
		Assert.False (xrayButton.activeSelf);

		// The capsule, allowed now that IsLipsOk is set, completes the sixth task: home shows and
		// every tick is enabled.
		Drag (-1.5f, -2.5f, 1.5f, 2);
		GameObject.Find ("Capsule face").SendMessage ("CapsulDone");
		Assert.False (capsule.activeSelf);
		Assert.True (home.activeSelf);
		ticks.SetActive (true);
		foreach (Transform tick in ticks.transform)
			Assert.True (tick.GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void One_treatment_at_a_time_and_none_during_the_x_ray ()
	{
		DoctorScene ();
		// While bandage 0 is in progress, IsAnyWorkContinue is held, so the nose drops and the
		// x-ray button are both refused.
		Drag (-3, -5, -3, 4);
		Assert.True (ItemHandler.IsAnyWorkContinue);
		Drag (1.5f, -5, 1.5f, 4);
		Assert.False (GameObject.Find ("Face").GetComponent<Animator> ().GetBool ("start"));
		Tap (3, -2.5f);
		Assert.False (btn_xray.isXray);
		Host.Steps (2, 1f);
		Host.Steps (25);
		hand.SendMessage ("AtAnimEnd");
		// Once the hand finishes, the x-ray starts and then itself blocks bandage 1, so
		// BandagesCount stays at 1.
		Tap (3, -2.5f);
		Assert.True (btn_xray.isXray);
		Drag (-1.5f, -5, -1.5f, 4);
		Assert.True (bandages [1].activeSelf);
		Assert.Equal (1, handTrayScript.BandagesCount);
	}

	[Fact]
	public void The_capsule_waits_for_the_lips ()
	{
		DoctorScene ();
		// With the lips not done, the capsule stays in place and the face does not start.
		Drag (-1.5f, -2.5f, 1.5f, 2);
		Assert.True (capsule.activeSelf);
		Assert.False (GameObject.Find ("Capsule face").GetComponent<Animator> ().GetBool ("start"));
	}

	[Fact]
	public void The_dialog_opens_on_a_tap_hides_itself_after_three_seconds_and_its_cross_closes_it ()
	{
		Host.BeginScene ();
		MainCamera ();
		var dialog = Obj ("Dialog");
		Box ("Cross", 2, 2, dialog).AddComponent<btnCross> ().dialog = dialog;
		dialog.SetActive (false);
		var open = Box ("Open").AddComponent<openDialog> ();
		open.Diaalog = dialog;
		Host.EndScene ();
		Host.Step ();
		// The open dialog holds IsAnyWorkContinue until its cross closes it. Three 1 s steps later
		// the open button's object is off.
		Tap (0, 0);
		Assert.True (dialog.activeSelf);
		Assert.True (ItemHandler.IsAnyWorkContinue);
		Tap (2, 2);
		Assert.False (dialog.activeSelf);
		Assert.False (ItemHandler.IsAnyWorkContinue);
		Host.Steps (3, 1f);
		Assert.False (open.gameObject.activeSelf);
	}
}
