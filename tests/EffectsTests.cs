/*
 * Covers small visual and sound behaviours. These include a panel that slides from its start
 * position to its end position with a sound, and animation-event handlers that chain scenarios and
 * show the home button. Music follows AppController.isMusic, a pony flips to face its side, and
 * particle renderers take sorting layers and swap materials. The cheer steps through its
 * positions. Events are delivered by name with SendMessage, and static helpers such as
 * ShowParticles.Celebration are called directly.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
	[Fact]
	public void Panels_slide_in_animation_events_chain_to_home_and_music_follows_the_setting ()
	{
		Host.BeginScene ();
		var panel = Obj ("Panel");
		panel.AddComponent<AudioSource> ();
		var slide = panel.AddComponent<startAnim> ();
		slide.startPosition = new Vector3 (0, -8, 0);
		slide.endPosition = new Vector3 (0, 1, 0);
		panel.SetActive (false);
		var first = Obj ("First scenario");
		var second = Obj ("Second scenario");
		second.SetActive (false);
		var chain = first.AddComponent<fourthScnarioAnimFunc> ();
		chain.myObject = first;
		chain.nextObject = second;
		var home = Obj ("Home");
		home.SetActive (false);
		var ending = Obj ("Ending");
		ending.AddComponent<AudioSource> ().Play ();
		ending.AddComponent<secndScnario> ().homeBtn = home;
		var music = Obj ("Music");
		music.AddComponent<AudioSource> ();
		music.SetActive (false);
		music.AddComponent<SoundScript> ();
		Host.EndScene ();
		// Enabling the panel snaps it to (0, -8) and plays its sound. After 10 steps it is between
		// start and end, and after 22 it rests at (0, 1).
		panel.SetActive (true);
		Assert.True (panel.transform.position == new Vector3 (0, -8, 0));
		Assert.True (panel.GetComponent<AudioSource> ().isPlaying);
		Host.Steps (10);
		Assert.InRange (panel.transform.position.y, -7.9f, 0.9f);
		Host.Steps (12);
		Assert.True (panel.transform.position == new Vector3 (0, 1, 0));

		// DigitAnimStart activates the next scenario, and NextAnimFuncActive hides this one.
		first.SendMessage ("DigitAnimStart");
		Assert.True (second.activeSelf);
		first.SendMessage ("NextAnimFuncActive");
		Assert.False (first.activeSelf);
		ending.SendMessage ("AppearHomeBtn");
		Assert.True (home.activeSelf);
		ending.SendMessage ("MyAudio");
		Assert.True (ending.GetComponent<AudioSource> ().isPlaying);

		music.SetActive (true);
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
		music.SetActive (false);
		// With music off, re-enabling the music object plays nothing, and MyAudio leaves the
		// ending's source not playing.
		AppController.isMusic = false;
		music.SetActive (true);
		Assert.False (music.GetComponent<AudioSource> ().isPlaying);
		ending.SendMessage ("MyAudio");
		Assert.False (ending.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void The_pony_faces_the_side_it_stands_on ()
	{
		Host.BeginScene ();
		var pony = Obj ("Pony", 1.72f, 0).AddComponent<PonyMovement> ();
		Host.EndScene ();
		Host.Step ();
		Assert.True (pony.transform.localScale == new Vector3 (0.7f, 0.7f, 1));
		// At x = -1.72 the pony mirrors to x scale -0.7. Moving to x = 0.5 keeps that facing.
		pony.transform.position = new Vector3 (-1.72f, 0, 0);
		Host.Step ();
		Assert.True (pony.transform.localScale == new Vector3 (-0.7f, 0.7f, 1));
		pony.transform.position = new Vector3 (0.5f, 0, 0);
		Host.Step ();
		Assert.True (pony.transform.localScale == new Vector3 (-0.7f, 0.7f, 1));
	}

	[Fact]
	public void Particles_take_their_sorting_layer_and_swap_materials ()
	{
		Host.BeginScene ();
		GameObject Particles (string name)
		{
			var go = Obj (name);
			go.AddComponent<ParticleSystem> ();
			go.AddComponent<ParticleEmitter> ();
			go.AddComponent<Renderer> ();
			return go;
		}
		var scroller = Particles ("Scroller sparks");
		scroller.AddComponent<ParticleSortingLayer> ();
		var emitter = Particles ("Emitter").AddComponent<SetparticleEmitter> ();
		emitter.sortingLayerName = "Front";
		emitter.sortOrder = 3;
		var materials = new [] { new Material { name = "pink" }, new Material { name = "gold" } };
		var parent = Particles ("Parent sparks").AddComponent<parentParticles> ();
		parent.sortingLayerName = "Top";
		parent.sortOrder = 5;
		parent.fleeks = materials;
		parent.changeTiming = 0.5f;
		var sub = Particles ("Sub sparks").AddComponent<subParticles> ();
		sub.sortingLayerName = "Top";
		sub.sortOrder = 6;
		sub.fleeks = materials;
		sub.changeTiming = 0.5f;
		Host.EndScene ();
		Host.Step ();
		// A step and a further 0.1 s apply the renderer settings before they are read.
		Host.Step (0.1f);
		var r = scroller.GetComponent<Renderer> ();
		// ParticleSortingLayer is given no settings, yet its renderer ends on layer "Scroller",
		// order 8.
		Assert.Equal (("Scroller", 8), (r.sortingLayerName, r.sortingOrder));
		r = emitter.GetComponent<Renderer> ();
		Assert.Equal (("Front", 3), (r.sortingLayerName, r.sortingOrder));
		foreach (var particles in new MonoBehaviour[] { parent, sub }) {
			r = particles.GetComponent<Renderer> ();
			Assert.Equal ("Top", r.sortingLayerName);
			// The material in use must be one of the two fleeks.
			Assert.Contains (r.material, materials);
		}
		Assert.Equal (6, sub.GetComponent<Renderer> ().sortingOrder);
	}

	[Fact]
	public void The_cheer_visits_each_of_its_positions_then_rests ()
	{
		Host.BeginScene ();
		var particles = Effects ();
		Host.EndScene ();
		var cheer = GameObject.Find ("Cheer");
		Host.Step ();
		// Celebration shows the first particle effect and puts the cheer at (1, 1). Each end
		// message moves it on, and a later Celebration starts again from (1, 1).
		ShowParticles.Celebration ();
		Assert.True (particles [0].activeSelf);
		Assert.True (cheer.transform.position == new Vector3 (1, 1, 0));
		cheer.SendMessage ("end");
		Assert.True (cheer.transform.position == new Vector3 (2, 2, 0));
		cheer.SendMessage ("end");
		cheer.transform.position = Vector3.zero;
		ShowParticles.Celebration ();
		Assert.True (cheer.transform.position == new Vector3 (1, 1, 0));
	}
}
