/*
 * Drives the contest from start to finish through the host. A start panel's tick opens a vote
 * panel, four timed votes run between pairs of girls drawn by girlRandom, and a result panel
 * places the player's girl, lights stars, moves the crown and starts one detail animation. The
 * other tests each isolate one piece: the two-second gap between votes, how the player's girl is
 * dressed from the static AppController choices and the carried item, a rating panel that steps
 * through pairs, and a button that plays its sound. Each test builds its scene between BeginScene
 * and EndScene, then taps world positions that match the boxes it placed.
 */
using UnityEngine;
using Xunit;

public class ContestTests : GameTest
{
	[Fact]
	public void The_player_s_girl_is_shown_four_votes_run_and_the_result_places_her_with_stars_and_crown ()
	{
		Host.BeginScene ();
		MainCamera ();
		// Five girls start hidden. girlRandom.girls takes all five and, as the asserts show, keeps
		// girls[0], the player's girl, as candidate 0.
		var girls = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			girls [i] = Obj ("Girl " + i);
			girls [i].SetActive (false);
		}
		var player = girls [0];
		var random = Obj ("Girls").AddComponent<girlRandom> ();
		random.girls = girls;
		var startPanel = Obj ("Start");
		var votePanel = Obj ("Vote");
		var resultPanel = Obj ("Result");
		var start = startPanel.AddComponent<startContest> ();
		// Boxes are reached by tapping their world position, so the tick at (2, -5) and the vote
		// boxes at (-2, -3) and (2, -3) must not overlap.
		start.tickbtn = Box ("Tick", 2, -5, startPanel);
		start.tickbtn.AddComponent<AudioSource> ();
		start.dbBtn = Box ("Db", -2, -5, startPanel);
		start.myObj = startPanel;
		start.nextObj = votePanel;
		start.ponyBody = Obj ("Pony");
		var left = Box ("Left vote", -2, -3, votePanel);
		left.AddComponent<AudioSource> ();
		var vote = left.AddComponent<showGirl> ();
		vote.rightbtn = Box ("Right vote", 2, -3, votePanel);
		vote.myObj = votePanel;
		vote.nextObj = resultPanel;
		// There is one like marker per vote, and each is expected to take the like1sp sprite,
		// named "liked", when its vote is cast.
		vote.like1 = Shown ("Like 1", parent: votePanel);
		vote.like1.AddComponent<AudioSource> ();
		vote.like2 = Shown ("Like 2", parent: votePanel);
		vote.like3 = Shown ("Like 3", parent: votePanel);
		vote.like4 = Shown ("Like 4", parent: votePanel);
		vote.like1sp = MakeSprite ("liked");
		// Girls slide between the outer start positions at x = ±5 and the resting positions at x =
		// ±1.
		vote.positionLeft = new Vector3 (-1, 0, 0);
		vote.positionRight = new Vector3 (1, 0, 0);
		vote.positionLeftStart = new Vector3 (-5, 0, 0);
		vote.positionRightStart = new Vector3 (5, 0, 0);
		votePanel.SetActive (false);
		var result = resultPanel.AddComponent<finalgirlsResult> ();
		// These are the three places: index 0 at (0, 1), index 1 on the left and index 2 on the
		// right. pos1Index later says which one the player's girl took.
		result.positionArr = new [] { new Vector3 (0, 1, 0), new Vector3 (-2, 0, 0), new Vector3 (2, 0, 0) };
		result.s1 = Obj ("Star 1", 0, 0, resultPanel); result.s2 = Obj ("Star 2", 0, 0, resultPanel); result.s3 = Obj ("Star 3", 0, 0, resultPanel);
		// Details start inactive with a disabled Animator, so an enabled Animator afterwards shows
		// which detail the result chose.
		GameObject Detail (string name)
		{
			var detail = Obj (name, 0, 0, resultPanel);
			detail.AddComponent<Animator> ().enabled = false;
			detail.SetActive (false);
			return detail;
		}
		result.d1 = Detail ("Detail 1"); result.d2 = Detail ("Detail 2"); result.d3 = Detail ("Detail 3");
		result.taaj = Obj ("Crown", 0, 0, resultPanel);
		result.pos1 = new Vector3 (-2, 1, 0); result.pos2 = new Vector3 (2, 1, 0); result.pos3 = new Vector3 (0, 2, 0);
		result.homeButton = Obj ("Home");
		// Stars, crown and home button start hidden, so the asserts below prove that the result
		// turned them on.
		foreach (var go in new [] { result.s1, result.s2, result.s3, result.taaj, result.homeButton })
			go.SetActive (false);
		resultPanel.SetActive (false);
		Host.EndScene ();
		Host.Step ();

		// After the first step the player's girl is candidate 0 and is shown, and the two opposing
		// indexes differ.
		Assert.Same (player, girlRandom.candidate [0]);
		Assert.True (player.activeSelf);
		Assert.NotEqual (girlRandom.girl1Index, girlRandom.girl2Index);
		// Tapping the tick at (2, -5) switches to the vote panel and hides the player's girl.
		Tap (2, -5);
		Host.Step ();
		Assert.True (votePanel.activeSelf);
		Assert.False (player.activeSelf);

		// After 55 steps the first pair, candidates 1 and 3, is on screen.
		Host.Steps (55);
		Assert.True (girlRandom.candidate [1].activeSelf && girlRandom.candidate [3].activeSelf);
		for (int v = 1; v <= 4; v++) {
			if (v == 4)
				Host.Steps (50);
			// Votes alternate sides: v = 1 and 3 tap the left box at x = -2, and v = 2 and 4 tap
			// the right box at x = 2. Each tap raises showGirl.count to v and marks like v, and
			// the fourth vote first waits 50 more steps.
			Tap (v % 2 == 0 ? 2 : -2, -3);
			Assert.Equal (v, showGirl.count);
			Assert.Equal ("liked", (v == 1 ? vote.like1 : v == 2 ? vote.like2 : v == 3 ? vote.like3 : vote.like4).GetComponent<SpriteRenderer> ().sprite?.name);
			if (v == 4) {
				// The last pair, in place, slides back out before the result shows.
				Host.Step (0.5f);
				// An x strictly between -1 and -5 puts girl1 mid-slide, between its rest and start
				// positions.
				float x = vote.girl1.transform.position.x;
				Assert.True (x < -1 && x > -5);
				Assert.True (votePanel.activeSelf);
			}
			// Three 0.75 s steps let each pair finish moving before the next tap. After the last
			// vote they hand over to the result panel.
			Host.Steps (3, 0.75f);
		}
		Assert.False (votePanel.activeSelf);
		Assert.True (resultPanel.activeSelf);
		Host.Step ();
		// Stars, crown spot and detail all follow the place. Place 0 lights s1, s2 and s3, puts
		// the crown at pos3 and animates d1. Place 1 lights only s3 and uses pos1 and d3. Place 2
		// lights only s2 and uses pos2 and d2.
		int place = finalgirlsResult.pos1Index;
		Assert.True (player.transform.localPosition == result.positionArr [place]);
		Assert.Equal (new [] { place == 0, place == 0 || place == 2, place <= 1 }, new [] { result.s1.activeSelf, result.s2.activeSelf, result.s3.activeSelf });
		Assert.True (result.taaj.transform.localPosition == (place == 0 ? result.pos3 : place == 1 ? result.pos1 : result.pos2));
		Assert.True ((place == 0 ? result.d1 : place == 1 ? result.d3 : result.d2).GetComponent<Animator> ().enabled);
		// Finishing the contest leaves the "levels" preference at 3.
		Assert.Equal (3, PlayerPrefs.GetInt ("levels"));
		Assert.True (result.homeButton.activeSelf);
		// shuffleArray is run twenty times and must always keep the player's girl first.
		for (int n = 0; n < 20; n++)
			Assert.Same (player, random.shuffleArray (girls) [0]);
	}

	[Fact]
	public void A_vote_waits_two_seconds_before_the_next ()
	{
		Host.BeginScene ();
		MainCamera ();
		var girls = new GameObject[5];
		for (int i = 0; i < 5; i++)
			girls [i] = Obj ("Girl " + i);
		Obj ("Girls").AddComponent<girlRandom> ().girls = girls;
		var left = Box ("Left vote", -2, -3);
		left.AddComponent<AudioSource> ();
		var vote = left.AddComponent<showGirl> ();
		vote.rightbtn = Box ("Right vote", 2, -3);
		vote.like1 = Shown ("Like 1");
		vote.like1.AddComponent<AudioSource> ();
		vote.like2 = Shown ("Like 2");
		Host.EndScene ();
		// Two taps in the same frame count once; a tap counts again only after a 2.1 s step.
		Host.Steps (55);
		Tap (-2, -3);
		Tap (2, -3);
		Assert.Equal (1, showGirl.count);
		Host.Step (2.1f);
		Tap (2, -3);
		Assert.Equal (2, showGirl.count);
	}

	[Fact]
	public void The_player_s_girl_wears_the_outfit_makeup_and_jewellery_made ()
	{
		// The static choices are set before the scene is built, so they are already in place when
		// the player's girl is enabled below.
		AppController.briririoScene = AppController.RjScene = AppController.dalvobexScene = true;
		AppController.isShoes = AppController.isSkirt = AppController.isneklace = AppController.isEaring = true;
		AppController.shoes = MakeSprite ("boots");
		AppController.skirts = MakeSprite ("tutu");
		// Only makeup slots 2 and 7 hold sprites, and the asserts find them on head children 2 and
		// 10.
		AppController.RJMakeUpSprites = new Sprite[10];
		AppController.RJMakeUpSprites [2] = MakeSprite ("blush");
		AppController.RJMakeUpSprites [7] = MakeSprite ("star");
		doneBtn.lipsTexture = MakeSprite ("red lips");
		doneBtn.eyeShadowtexture = MakeSprite ("blue shadow");
		Host.BeginScene ();
		// Child 0 of the girl is Head, children 1 to 11 are Part 1 to Part 11, and child 12 is the
		// necklace slot, so Part(i) below reads "Part i".
		var girl = Obj ("Player girl");
		var head = Obj ("Head", 0, 0, girl);
		for (int i = 0; i < 11; i++)
			Shown ("Head part " + i, parent: head);
		for (int i = 1; i < 12; i++)
			Shown ("Part " + i, parent: girl);
		var other = Obj ("Other girl");
		Obj ("Girls").AddComponent<girlRandom> ().girls = new [] { girl, other, Obj ("G2"), Obj ("G3"), Obj ("G4") };
		var necklace = Obj ("Necklace slot", 0, 0, girl);
		necklace.SetActive (false);
		// The made item, tagged mainItem, lies outside the girl at (5, 5) until dressing moves it
		// into the necklace slot.
		var carried = Obj ("Made necklace", 5, 5);
		carried.tag = "mainItem";
		Shown ("Gem", parent: carried);
		girl.SetActive (false);
		var dress = girl.AddComponent<GirlsChangeOver> ();
		dress.neklace = necklace;
		var stats = Obj ("Stats").AddComponent<CharStats> ();
		stats.completeDress = Shown ("Dress").GetComponent<SpriteRenderer> ();
		stats.shirt = Shown ("Shirt").GetComponent<SpriteRenderer> ();
		stats.skirts = Shown ("Skirt").GetComponent<SpriteRenderer> ();
		stats.tights = Shown ("Tights").GetComponent<SpriteRenderer> ();
		stats.glasses = Shown ("Glasses").GetComponent<SpriteRenderer> ();
		stats.shoes = Shown ("Shoes").GetComponent<SpriteRenderer> ();
		stats.top = MakeSprite ("plain top");
		stats.down = MakeSprite ("plain leggings");
		Host.EndScene ();
		// candidate is set directly so this girl counts as the player's. Enabling her then applies
		// the outfit.
		girlRandom.candidate = new [] { girl, other };
		girl.SetActive (true);
		Host.Step ();
		SpriteRenderer Part (int i) { return girl.transform.GetChild (i).GetComponent<SpriteRenderer> (); }
		// Shoes and skirt take the chosen sprites and parts 2, 4 and 6 are turned off. Lips and
		// eye shadow take doneBtn's sprites, and the shadow gets x scale -0.1.
		Assert.Equal ("boots", Part (1).sprite.name);
		Assert.False (Part (2).enabled);
		Assert.Equal ("tutu", Part (3).sprite.name);
		Assert.False (Part (4).enabled);
		Assert.False (Part (6).enabled);
		Assert.Equal ("blush", head.transform.GetChild (2).GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("star", head.transform.GetChild (10).GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("red lips", Part (9).sprite.name);
		Assert.Equal ("blue shadow", Part (11).sprite.name);
		Assert.Equal (-0.1f, Part (11).transform.localScale.x);
		Assert.True (necklace.activeSelf);
		Assert.False (head.transform.GetChild (6).gameObject.activeSelf);
		Assert.Equal ("Necklace slot", carried.transform.parent.name);
		Assert.True (carried.transform.localPosition == Vector3.zero);
		// CharStats copies the skirt and shoes, and uses its plain top and leggings for shirt and
		// tights.
		Assert.Equal ("tutu", stats.skirts.sprite.name);
		Assert.Equal ("boots", stats.shoes.sprite.name);
		Assert.Equal ("plain top", stats.shirt.sprite.name);
		Assert.Equal ("plain leggings", stats.tights.sprite.name);

		var slots = Obj ("Slots");
		slots.SetActive (false);
		var jewelry = slots.AddComponent<girlsJewelry> ();
		jewelry.mobile = Obj ("Mobile"); jewelry.neckalce = Obj ("Neck"); jewelry.crown = Obj ("Crown"); jewelry.braslates = Obj ("Wrist");
		jewelry.hairPin = Obj ("Hair"); jewelry.ear1 = Obj ("Ear 1"); jewelry.ear2 = Obj ("Ear 2");
		// With the necklace flag off and earrings on, enabling the slots moves the carried item to
		// Ear 1. It also puts a clone under Ear 2 whose child renderer has sorting layer ID 4.
		AppController.isneklace = false;
		slots.SetActive (true);
		Assert.Equal ("Ear 1", carried.transform.parent.name);
		Assert.Equal ("Made necklace(Clone)", jewelry.ear2.transform.GetChild (0).name);
		Assert.Equal (4, jewelry.ear2.transform.GetChild (0).GetChild (0).GetComponent<SpriteRenderer> ().sortingLayerID);

		slots.SetActive (false);
		// Switching to bracelets moves the same item, still not destroyed, into the wrist slot and
		// re-enables that slot.
		AppController.isEaring = false;
		AppController.isbraslate = true;
		jewelry.braslates.SetActive (false);
		slots.SetActive (true);
		Host.Step ();
		Assert.True (carried != null);
		Assert.Equal ("Wrist", carried.transform.parent.name);
		Assert.True (jewelry.braslates.activeSelf);
	}

	[Fact]
	public void The_rating_shows_the_first_pair_and_each_tap_steps_to_the_next ()
	{
		Host.BeginScene ();
		MainCamera ();
		var rating = Box ("Rate");
		rating.SetActive (false);
		var rate = rating.AddComponent<btnResultClick> ();
		// Four left/right pairs start hidden, and enabling the rating shows pair 1.
		for (int i = 0; i < 4; i++) {
			rate.LeftSide.Add (Obj ("Left " + i));
			rate.RightSide.Add (Obj ("Right " + i));
			rate.LeftSide [i].SetActive (false);
			rate.RightSide [i].SetActive (false);
		}
		rate.BotomRate = new [] { Shown ("Rate 0"), Shown ("Rate 1"), Shown ("Rate 2"), Shown ("Rate 3") };
		rate.blueTumb = MakeSprite ("blue thumb");
		Host.EndScene ();
		rating.SetActive (true);
		Assert.True (rate.LeftSide [1].activeSelf && rate.RightSide [1].activeSelf);
		Assert.False (rate.LeftSide [2].activeSelf);
		Host.Step ();
		// One tap colours BotomRate[1] with the blue thumb, sets RateCount to 2 and shows pair 2.
		// With no step between them, three further taps change nothing.
		Tap (0, 0);
		Assert.Equal ("blue thumb", rate.BotomRate [1].GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (2, btnResultClick.RateCount);
		Assert.True (rate.LeftSide [2].activeSelf && rate.RightSide [2].activeSelf);
		for (int n = 0; n < 3; n++)
			Tap (0, 0);
		Assert.Equal (2, btnResultClick.RateCount);
		Assert.False (rate.LeftSide [3].activeSelf);
	}

	[Fact]
	public void The_third_scenario_s_right_button_plays_on_a_tap ()
	{
		Host.BeginScene ();
		MainCamera ();
		var right = Box ("Right");
		right.AddComponent<AudioSource> ();
		right.AddComponent<thirdscnriorightBtn> ();
		Host.EndScene ();
		Host.Step ();
		// A single tap on the box starts its AudioSource.
		Tap (0, 0);
		Assert.True (right.GetComponent<AudioSource> ().isPlaying);
	}
}
