/*
 * Builds a makeup scene of ten categories, each with a flying item that carries one of three
 * behaviours. Picking a category and then an item flies it to its face part and records the chosen
 * sprite in AppController.RJMakeUpSprites. After all ten, the next button shows along with
 * particles, a cheer sound and the cheer object. Further tests check that a flight in progress
 * blocks a new choice, that a tap effect marks the landing point and that music off silences the
 * click.
 */
using UnityEngine;
using Xunit;

public class MakeupTests : GameTest
{
	mainSelection[] categories;
	ListnerObject item;
	GameObject[] face, flying, particles;
	GameObject next, lipOpen, lipNormal, cheer;
	GameObject[] stickers;
	AudioSource sound;

	/// <summary>
	/// Each set has two sprites, named with " 0" and " 1". The item's subItemNumber of 1 selects
	/// the second, so every expected name ends in " 1".
	/// </summary>
	static Sprite[] Sprites (string name) { return new [] { MakeSprite (name + " 0"), MakeSprite (name + " 1") }; }

	// Ten categories: 0 to 6 fly with lerpToDestination, 7 is stickers, 8 lip gloss, 9 lipstick.
	void MakeupScene ()
	{
		Host.BeginScene ();
		particles = Effects ();
		// GameObject.Find returns only active objects, so Cheer must already exist and be active
		// once Effects returns.
		cheer = GameObject.Find ("Cheer");
		sound = Sounds ();
		var scrollers = new GameObject[10];
		face = new GameObject[10];
		flying = new GameObject[10];
		stickers = new [] { Shown ("Sticker 1"), Shown ("Sticker 2"), Shown ("Sticker 3"), Shown ("Sticker 4") };
		lipOpen = Shown ("Lips open");
		lipNormal = Shown ("Lips");
		for (int i = 0; i < 10; i++) {
			scrollers [i] = Obj ("Scroller " + i);
			face [i] = Shown ("Face part " + i, 1, 2);
			flying [i] = Shown ("Flying " + i, -2, -4);
			if (i < 7) {
				var fly = flying [i].AddComponent<lerpToDestination> ();
				fly.startPosition = new Vector3 (-2, -4, 0);
				fly.DestinationObject = face [i];
				fly.RefrenceSprite = Sprites ("makeup " + i);
			} else if (i == 7) {
				var fly = flying [i].AddComponent<StickersAnim> ();
				fly.DestinationObject = face [i];
				fly._1 = stickers [0]; fly._2 = stickers [1]; fly._3 = stickers [2]; fly._4 = stickers [3];
				fly.SpriteRef = Sprites ("sticker");
			} else {
				var fly = flying [i].AddComponent<LipStickAnim> ();
				fly.DestinationObject = face [i];
				fly.lipOpen = lipOpen;
				fly.LipNormal = lipNormal;
				fly.OpenLip = Sprites ("open lip " + i);
				fly.normalLip = Sprites ("lip " + i);
			}
			flying [i].SetActive (false);
		}
		categories = new mainSelection[10];
		for (int i = 0; i < 10; i++) {
			categories [i] = Obj ("Category " + i).AddComponent<mainSelection> ();
			categories [i].mainItemNumber = i;
			categories [i].OtherScrollers = scrollers;
		}
		item = Obj ("Item 1").AddComponent<ListnerObject> ();
		item.subItemNumber = 1;
		// The item holds all ten flying objects and is expected to launch the one for the current
		// category.
		item.Item = flying;
		next = Obj ("Next");
		next.SetActive (false);
		var check = Obj ("Check").AddComponent<MakeUpCheckAllDone> ();
		check.ItemDone = new bool[10];
		check.nextBtnn = next;
		Host.EndScene ();
		Host.Step ();
	}

	[Fact]
	public void Every_category_put_on_the_face_shows_next_with_the_cheer ()
	{
		MakeupScene ();
		for (int i = 0; i < 10; i++) {
			categories [i].OnClick ();
			item.subIttem ();
			Assert.Equal ("tap", sound.clip.name);
			// 55 frames are enough for any flight to land and hide its flying object.
			Host.Steps (55);
			Assert.False (flying [i].activeSelf);
			// Categories 0 to 6 record "makeup i 1", category 7 records "sticker 1", and
			// categories 8 and 9 record "lip i 1".
			Assert.Equal (i < 8 ? i == 7 ? "sticker 1" : "makeup " + i + " 1" : "lip " + i + " 1", AppController.RJMakeUpSprites [i].name);
			// next stays hidden until the tenth category, i = 9, is done.
			Assert.Equal (i < 9, !next.activeSelf);
		}
		Assert.Equal ("makeup 3 1", face [3].GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("sticker 1", stickers [3].GetComponent<SpriteRenderer> ().sprite.name);
		// Lip gloss and lipstick each keep their own open-lip sprite, while the plain lips show
		// the last lipstick chosen.
		Assert.Equal ("open lip 8 1", AppController.OpenLipGloss.name);
		Assert.Equal ("open lip 9 1", AppController.OpenLipStic.name);
		Assert.Equal ("lip 9 1", lipNormal.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.True (AppController.RjScene);
		Assert.True (particles [0].activeSelf);
		Assert.Equal ("cheer", sound.clip.name);
		Assert.True (sound.isPlaying);
		Assert.True (cheer.activeSelf);
		Assert.True (cheer.transform.position == new Vector3 (1, 1, 0));
	}

	[Fact]
	public void A_flight_in_progress_holds_the_category_and_the_next_item ()
	{
		MakeupScene ();
		categories [2].OnClick ();
		item.subIttem ();
		Host.Steps (10);
		categories [5].OnClick ();
		item.subIttem ();
		// Ten frames into the flight for category 2, choosing category 5 is ignored: MainItem
		// stays 2, and flight 5 never starts or records anything.
		Assert.Equal (2, ListnerObject.MainItem);
		Assert.False (flying [5].activeSelf);
		Host.Steps (45);
		Assert.Equal ("makeup 2 1", AppController.RJMakeUpSprites [2].name);
		Assert.Null (AppController.RJMakeUpSprites [5]);
	}

	[Fact]
	public void A_tap_effect_shows_where_an_item_lands_and_hides_half_a_second_later ()
	{
		MakeupScene ();
		categories [0].OnClick ();
		item.subIttem ();
		Host.Steps (55);
		Assert.True (particles [1].activeSelf);
		// The effect appears at the face part, (1, 2, 0), where the item lands.
		Assert.True (particles [1].transform.position == new Vector3 (1, 2, 0));
		Host.Steps (40);
		Assert.False (particles [1].activeSelf);
	}

	[Fact]
	public void No_music_no_sound ()
	{
		MakeupScene ();
		// Although it is set after the scene starts, the flag still mutes the next click.
		AppController.isMusic = false;
		categories [0].OnClick ();
		Assert.False (sound.isPlaying);
	}
}
