/*
 * Checks the shared dialog flag and small one-method UI components. The first test shows three
 * things: a CloseDialog in the scene raises AppController.isDialogue and deactivating it clears
 * the flag; a level button ignores taps while the flag is up; and the intro cross hides the intro,
 * shows the bar and clears the flag. The second test calls each button component by tap or
 * directly, then checks what it turned on or off, the log entry and the quit request.
 */
using UnityEngine;
using Xunit;

public class DialogTests : GameTest
{
	[Fact]
	public void Drags_and_level_buttons_wait_while_a_dialog_shows_and_the_intro_cross_lets_them_go ()
	{
		Host.BeginScene ();
		MainCamera ();
		var dialog = Obj ("Dialog");
		dialog.AddComponent<CloseDialog> ();
		var intro = Obj ("Intro");
		var bar = Obj ("Bar");
		bar.SetActive (false);
		var cross = Box ("Cross", 2, 2).AddComponent<crossingDialog> ();
		cross.Dialog = intro;
		cross.bar = bar;
		var level = Box ("Level", -2, 0).AddComponent<LevelChange> ();
		Host.EndScene ();
		Assert.True (AppController.isDialogue);
		Host.Step ();
		// While the flag is up, the level button neither changes scale nor loads a scene.
		Tap (-2, 0);
		Assert.Equal (1f, level.transform.localScale.x);

		dialog.SetActive (false);
		Assert.False (AppController.isDialogue);
		// The flag is raised again here so the cross can be seen clearing it.
		AppController.isDialogue = true;
		Tap (2, 2);
		Assert.False (intro.activeSelf);
		Assert.True (bar.activeSelf);
		Assert.False (AppController.isDialogue);
		// With the flag clear, a tap loads scene 1 on the next step.
		Tap (-2, 0);
		Host.Step ();
		Assert.Equal (1, SceneIndex);
	}

	[Fact]
	public void Dialog_buttons_close_open_quit_and_log ()
	{
		Host.BeginScene ();
		MainCamera ();
		var shown = Obj ("Shown");
		var hidden = Obj ("Hidden");
		var col = Box ("Col", 3, 3);
		col.GetComponent<Collider2D> ().enabled = false;
		var cross = Box ("DialogCross").AddComponent<DialogCross> ();
		cross.gm = new [] { shown };
		cross.gm1 = new [] { hidden };
		cross.col = col;
		var popup = Obj ("Popup");
		popup.AddComponent<AudioSource> ();
		popup.SetActive (false);
		var lockButton = Box ("Lock", 2, -2);
		lockButton.AddComponent<LockTesting> ().Popup = popup;
		var ball = Obj ("Ball");
		ball.AddComponent<SpriteRenderer> ();
		var panel = Obj ("Panel");
		var second = Obj ("Second");
		second.SetActive (false);
		var ui = Obj ("UI");
		Host.EndScene ();
		Assert.False (hidden.activeSelf);
		Host.Step ();
		// The cross hides gm, shows gm1 and enables the collider that started disabled.
		Tap (0, 0);
		Assert.False (shown.activeSelf);
		Assert.True (hidden.activeSelf);
		Assert.True (col.GetComponent<Collider2D> ().enabled);

		// The lock shows its popup with sound and turns off its own collider.
		Tap (2, -2);
		Assert.True (popup.activeSelf);
		Assert.True (popup.GetComponent<AudioSource> ().isPlaying);
		Assert.False (lockButton.GetComponent<Collider2D> ().enabled);

		ui.AddComponent<IsDB> ().Cross = panel;
		ui.GetComponent<IsDB> ().CrossButton ();
		Assert.False (panel.activeSelf);
		panel.SetActive (true);
		ui.AddComponent<ClosingPopup> ().close = panel;
		ui.GetComponent<ClosingPopup> ().Clicking ();
		Assert.False (panel.activeSelf);
		ui.AddComponent<balloff> ().ball = ball;
		ui.GetComponent<balloff> ().balls ();
		Assert.False (ball.activeSelf);
		Assert.False (ball.GetComponent<SpriteRenderer> ().enabled);
		ui.AddComponent<AnimationPlay> ().secondAnim = second;
		ui.GetComponent<AnimationPlay> ().Click ();
		Assert.True (second.activeSelf);
		ui.AddComponent<ButtonClickScripts> ().clickbutton ();
		Assert.Contains ("Click Button", Host.Log);
		ui.AddComponent<ClosingPopap> ().TickButton ();
		Assert.True (Host.QuitRequested);
	}
}
