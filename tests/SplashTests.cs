/*
 * Checks that the splash loads the main menu on the step after five one-second steps, and that
 * only the logo's btnsAnim event enables the buttons' Animator.
 */
using UnityEngine;
using Xunit;

public class SplashTests : GameTest
{
	[Fact]
	public void Splash_loads_the_main_menu_after_five_seconds_and_the_logo_event_starts_the_buttons ()
	{
		Host.BeginScene ();
		Obj ("Splash").AddComponent<SplashScript> ();
		var buttons = Obj ("Buttons");
		var animator = buttons.AddComponent<Animator> ();
		var logo = Obj ("Logo");
		logo.AddComponent<LogoAnim> ().btns = buttons;
		Host.EndScene ();

		Host.Steps (5, 1f);
		Assert.Equal ("", Scene);
		Assert.False (animator.enabled);

		logo.SendMessage ("btnsAnim");
		Assert.True (animator.enabled);
		Host.Step (1f);
		Assert.Equal ("1-MainMenu", Scene);
	}
}
