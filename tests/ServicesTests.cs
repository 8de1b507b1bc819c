/*
 * Checks the ad and sign-in services. It checks the order of StartApp requests made by the banner
 * setup and the Utility ad calls, that the ad box closes on a tap, and which Play Games client the
 * factory gives inside and outside the editor.
 */
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using StartApp;
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest
{
	[Fact]
	public void The_banner_is_added_at_the_bottom_then_the_ads_start_and_load ()
	{
		Host.BeginScene ();
		Obj ("Ads").AddComponent<bannerInitialization> ();
		Host.EndScene ();
		Host.Step ();
		Utility.MainMenuAds ();
		Utility.GameLoopEndAds ();
		// The banner request comes first, then init and loadAd, then one showAd for each Utility
		// call.
		Assert.Equal (new [] { "addBanner AUTOMATIC BOTTOM", "init", "loadAd", "showAd", "showAd" }, StartAppWrapper.Requests);
	}

	[Fact]
	public void The_ad_box_closes_on_a_tap ()
	{
		Host.BeginScene ();
		MainCamera ();
		var box = Obj ("Box");
		Box ("Close", 0, 0, box).AddComponent<closeDb> ().db = box;
		Host.EndScene ();
		// isDb is already true once the scene is built, before any frame.
		Assert.True (closeDb.isDb);
		Host.Step ();
		Tap (0, 0);
		Assert.False (closeDb.isDb);
		Assert.False (box.activeSelf);
	}

	[Fact]
	public void Play_Games_gives_the_dummy_client_in_the_editor_and_throws_elsewhere ()
	{
		Assert.IsType<DummyClient> (PlayGamesClientFactory.GetPlatformPlayGamesClient (new PlayGamesClientConfiguration ()));
		// Outside the editor the same request throws instead of returning DummyClient.
		Host.IsEditor = false;
		Assert.Throws<InvalidOperationException> (() => PlayGamesClientFactory.GetPlatformPlayGamesClient (new PlayGamesClientConfiguration ()));
	}
}
