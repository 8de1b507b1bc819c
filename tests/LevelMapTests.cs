/*
 * Checks the level map. A level button disables the other levels' colliders, animates the camera
 * to its CamPosition and camsize over about 100 frames and then loads its level, or a random scene
 * when level7 is set. The map enables buttons up to the saved "levels" value. The photo scene
 * loader raises that value from 0 to 1 only.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelMapTests : GameTest
{
	static GoToLevel LevelButton (Camera cam)
	{
		cam.gameObject.AddComponent<Animator> ();
		var go = Box ("Level 3", 2, 2);
		go.AddComponent<AudioSource> ();
		var level = go.AddComponent<GoToLevel> ();
		level.CamPosition = new Vector3 (2, 2, -10);
		level.camsize = 3;
		level.level = 5;
		level.particles = Obj ("Particles");
		level.stars = Obj ("Stars");
		level.animparticles = Obj ("Anim");
		level.levels = new [] { go, Box ("Level 4", -2, 2) };
		return level;
	}

	[Fact]
	public void A_level_flies_the_camera_over_about_100_frames_then_loads ()
	{
		Host.BeginScene ();
		var cam = MainCamera ();
		var level = LevelButton (cam);
		Host.EndScene ();
		Host.Step ();
		Tap (2, 2);
		Assert.False (level.levels [1].GetComponent<Collider2D> ().enabled);
		Host.Steps (50);
		// Halfway through, no scene has loaded yet (-1) and the orthographic size is still above
		// the target 3 but no more than 6.3.
		Assert.Equal (-1, SceneIndex);
		Assert.InRange (cam.orthographicSize, 3.1f, 6.3f);
		Host.Steps (60);
		Assert.True (cam.transform.position == new Vector3 (2, 2, -10));
		Assert.Equal (3f, cam.orthographicSize, 3);
		// The level field, not the button's name, picks the scene, 5 here, and showGameLoopEnd is
		// set along with it.
		Assert.Equal (5, SceneIndex);
		Assert.True (AppController.showGameLoopEnd);
	}

	[Fact]
	public void Level_seven_loads_a_random_scene_from_3_to_9 ()
	{
		Host.BeginScene ();
		var level = LevelButton (MainCamera ());
		level.level7 = true;
		Host.EndScene ();
		Host.Step ();
		Tap (2, 2);
		Host.Steps (110);
		// level7 overrides level: a scene index from 3 to 9 loads and showGameLoopEnd stays false.
		Assert.InRange (SceneIndex, 3, 9);
		Assert.False (AppController.showGameLoopEnd);
	}

	[Fact]
	public void The_map_unlocks_the_levels_up_to_the_saved_one ()
	{
		PlayerPrefs.SetInt ("levels", 1);
		Host.BeginScene ();
		var map = Obj ("Levels");
		for (int i = 0; i < 3; i++) {
			var button = Obj ("Level " + i, 0, 0, map).AddComponent<Button> ();
			button.interactable = false;
			Obj ("Lock", 0, 0, button.gameObject);
		}
		map.AddComponent<checkLevel> ();
		Host.EndScene ();
		Host.Step ();
		for (int i = 0; i < 3; i++) {
			var level = map.transform.GetChild (i);
			// A saved value of 1 opens levels 0 and 1: their buttons become interactable and their
			// first child, the lock, hides. Level 2 keeps both its locked button and its lock.
			Assert.Equal (i <= 1, level.GetComponent<Button> ().interactable);
			Assert.Equal (i > 1, level.GetChild (0).gameObject.activeSelf);
		}
	}

	[Fact]
	public void The_photo_scene_raises_levels_from_0_to_1_only ()
	{
		// saved takes 0 and then 2: from 0 the value rises to 1, from 2 it is left alone, and both
		// runs load scene 2.
		for (int saved = 0; saved <= 2; saved += 2) {
			PlayerPrefs.SetInt ("levels", saved);
			Host.BeginScene ();
			MainCamera ();
			Box ("Next").AddComponent<LoadPhotoScene> ();
			Host.EndScene ();
			Host.Step ();
			Tap (0, 0);
			Assert.Equal (2, SceneIndex);
			Assert.Equal (saved == 0 ? 1 : 2, PlayerPrefs.GetInt ("levels"));
		}
		// Each of the two taps counts once, leaving gamePlayed at 2.
		Assert.Equal (2, AppController.gamePlayed);
	}
}
