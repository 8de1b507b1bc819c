// The start: hosts the game's splash screen on the stand-in engine, as the player would show it.
// It builds the splash scene in code, steps frames at 30 per second until the main menu scene is
// asked for, and prints what happened.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
	static void Main ()
	{
		Host.Reset ();
		Host.BeginScene ();
		new GameObject ("Splash").AddComponent<SplashScript> ();
		var buttons = new GameObject ("Buttons");
		var buttonsAnimator = buttons.AddComponent<Animator> ();
		var logo = new GameObject ("Logo");
		logo.AddComponent<LogoAnim> ().btns = buttons;
		Host.EndScene ();

		Host.Step (1f / 30);
		Console.WriteLine ("Splash shown; buttons animating: " + buttonsAnimator.enabled);
		// The logo's animation clip fires its event once the logo is in.
		logo.SendMessage ("btnsAnim");
		Console.WriteLine ("Logo animation event btnsAnim; buttons animating: " + buttonsAnimator.enabled);

		while (SceneManager.GetActiveScene ().name != "1-MainMenu" && Time.time < 60)
			Host.Step (1f / 30);
		Console.WriteLine ("Scene \"" + SceneManager.GetActiveScene ().name + "\" loaded at " + Time.time.ToString ("0.00") + " s");
	}
}
