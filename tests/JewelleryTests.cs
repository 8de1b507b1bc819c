/*
 * Plays the jewellery-making flow through its button components and taps, reading the static
 * AppController flags to see the effect of each step. Choosing the main gem opens its scroller and
 * lifts the gem. A shape button swaps the gem, its colour swatch, the nug's shape and the outline.
 * A texture is then clipped to the nug's shape and a stone is parented to the gem. The tick button
 * first puts the gem back and then finishes the necklace. A second test covers the destroy button
 * and the gem positions for each crown.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JewelleryTests : GameTest
{
	/// <summary>
	/// Builds a red sprite at 100 pixels per unit with alpha chosen per column. Pixels are filled
	/// row by row, so i % width is the column. For example, Solid("half", 8, 4, x =&gt; x &lt; 4 ?
	/// 0 : 1) is transparent on its left four columns and opaque on its right four.
	/// </summary>
	static Sprite Solid (string name, int width, int height, System.Func<int, float> alphaOfColumn = null)
	{
		var texture = new Texture2D (width, height);
		var pixels = new Color[width * height];
		for (int i = 0; i < pixels.Length; i++)
			pixels [i] = new Color (1, 0, 0, alphaOfColumn == null ? 1 : alphaOfColumn (i % width));
		texture.SetPixels (pixels);
		var sprite = Sprite.Create (texture, new Rect (0, 0, width, height), new Vector2 (0.5f, 0.5f), 100);
		sprite.name = name;
		return sprite;
	}

	// A UI button with an image and a click sound.
	static T Button<T> (string name, Sprite image) where T : MonoBehaviour, new ()
	{
		var go = Obj (name);
		go.AddComponent<Image> ().sprite = image;
		go.AddComponent<AudioSource> ();
		return go.AddComponent<T> ();
	}

	[Fact]
	public void A_gem_is_chosen_shaped_coloured_textured_set_with_stones_and_finished_into_a_kept_necklace ()
	{
		Host.BeginScene ();
		MainCamera ();
		var particles = Effects ();
		Obj ("Keeper").AddComponent<ForCheck> ();
		var mainGem = Shown ("Main gem");
		mainGem.transform.position = new Vector3 (0, -3, 0);
		mainGem.AddComponent<Animator> ();
		var gemBackground = Obj ("Gem background");
		gemBackground.AddComponent<Animator> ();
		gemBackground.SetActive (false);
		var bar1 = Obj ("Bar 1");
		var bar2 = Obj ("Bar 2");
		bar2.SetActive (false);
		var gemScroller = Obj ("Gem scroller");
		var textureScroller = Obj ("Texture scroller");
		var jewelScroller = Obj ("Jewellery scroller");
		var scrollers = new [] { gemScroller, textureScroller, jewelScroller };
		foreach (var s in scrollers)
			s.SetActive (false);
		var gemTab = Box ("Gem tab", -2, 5);
		gemTab.AddComponent<SpriteRenderer> ().sprite = MakeSprite ("tab on");
		var gemTabs = gemTab.AddComponent<EnableScroller> ();
		gemTabs.scrollerToEnable = gemScroller;
		gemTabs.allScrollersToDisable = scrollers;
		gemTabs.offSprite = MakeSprite ("tab off");
		var select = gemTab.AddComponent<enablesBar> ();
		select.bar1 = bar1; select.bar2 = bar2; select.mainGem = mainGem; select.mainGemBg = gemBackground;
		select.finalPos = new Vector3 (0, 2, 0);
		var textureTab = Box ("Texture tab", 2, 5);
		textureTab.AddComponent<SpriteRenderer> ();
		var textureTabs = textureTab.AddComponent<EnableScroller> ();
		textureTabs.scrollerToEnable = textureScroller;
		textureTabs.allScrollersToDisable = scrollers;
		// Listing the gem tab here lets the texture tab restore it: after the texture tab is
		// tapped, the gem tab's sprite reads "tab on" again.
		textureTabs.allObjects = new [] { gemTabs };

		var nail = Shown ("Nail", sprite: Solid ("nail", 4, 4));
		var mask = Shown ("Mask", parent: nail, sprite: Solid ("plain", 4, 4));
		var nug = Shown ("Nug", parent: mask, sprite: Solid ("round", 4, 4));
		nug.AddComponent<PolygonCollider2D> ();
		nug.AddComponent<changeTransparemtShape> ().allsprites = new [] { Solid ("round", 4, 4), Solid ("half", 8, 4, x => x < 4 ? 0 : 1) };
		mask.AddComponent<maskapplying> ().nug = nug;
		var outline = Shown ("Outline", sprite: Solid ("round line", 4, 11));
		outline.AddComponent<changeTransparemtShape> ().allsprites = new [] { Solid ("round line", 4, 11), Solid ("half line", 4, 11) };
		outline.AddComponent<ShowPixels> ();
		var swatch = Button<changeColorMainGem> ("Blue", null);
		swatch.mainGem = mainGem;
		swatch.allDesigns = new [] { MakeSprite ("blue round"), MakeSprite ("blue half") };
		var shape = Button<changeItemColor> ("Half shape", MakeSprite ("half gem"));
		shape.index = 1;
		shape.item = mainGem;
		shape.obj = new [] { nug.GetComponent<changeTransparemtShape> (), outline.GetComponent<changeTransparemtShape> () };
		shape.allColors = new [] { swatch };
		var gens = Button<changegens> ("Small gems", MakeSprite ("small ruby"));
		gens.assistantGem = new [] { Shown ("Small gem 1"), Shown ("Small gem 2") };
		var texture = Button<changeTexture> ("Gold", Solid ("gold", 8, 4));
		texture.maskApply = mask;
		var stone = Button<instantiateStoneOnGem> ("Stone", null);
		stone.stone = Shown ("Pearl", sprite: MakeSprite ("pearl"));
		stone.mainGem = mainGem.transform;
		var crown = Obj ("Necklace");
		var done = Obj ("Done");
		done.SetActive (false);
		var home = Obj ("Home");
		var tick = Box ("Tick", 3, -5).AddComponent<tickBtnScript> ();
		tick.mainGemScroller = gemScroller; tick.MainJewleryScroller = jewelScroller; tick.mainItem = Obj ("Main item");
		tick.bar1 = bar1; tick.mainGem = mainGem; tick.mainGemBg = gemBackground; tick.crown = crown;
		tick.talrorelScene = done; tick.homeBtn = home; tick.isNeclace = true;
		Host.EndScene ();
		Host.Step ();

		Tap (-2, 5);
		Assert.True (AppController.isMainGemSelected);
		Assert.True (gemScroller.activeSelf);
		Assert.Equal ("tab off", gemTab.GetComponent<SpriteRenderer> ().sprite.name);
		// After 22 frames the gem is expected at finalPos (0, 2, 0), with bar2 in place of bar1.
		Host.Steps (22);
		Assert.True (mainGem.transform.position == new Vector3 (0, 2, 0));
		Assert.True (bar2.activeSelf);
		Assert.False (bar1.activeSelf);

		Tap (2, 5);
		Assert.True (textureScroller.activeSelf);
		Assert.False (gemScroller.activeSelf);
		Assert.Equal ("tab on", gemTab.GetComponent<SpriteRenderer> ().sprite.name);

		var reveal = outline.GetComponent<ShowPixels> ();
		// Six steps reveal the whole 11-row outline at two rows a step. The shape change then
		// swaps in the "half line" sprite, whose bottom-left pixel reads transparent until one
		// more step.
		for (int step = 0; step < 6; step++)
			reveal.PixelbyPixel ();
		shape.ChangeColor ();
		Host.Step ();
		Assert.Equal (1, AppController.mainGemShapeSelected);
		// With index 1, the shape button sets mainGemShapeSelected, gives the gem the button's own
		// image and moves the swatch to its second design, so the swatch then paints "blue half".
		Assert.Equal ("half gem", mainGem.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("blue half", swatch.GetComponent<Image> ().sprite.name);
		Assert.Equal ("half", nug.GetComponent<SpriteRenderer> ().sprite.name);
		// The "half" sprite is 8 px wide at 100 px per unit, so a collider that follows it is 0.08
		// units wide.
		Assert.Equal (0.08f, nug.GetComponent<PolygonCollider2D> ().bounds.size.x, 4);
		var line = outline.GetComponent<SpriteRenderer> ().sprite.texture;
		Assert.Equal (0f, line.GetPixels () [0].a);
		reveal.PixelbyPixel ();
		Assert.Equal (1f, line.GetPixels () [0].a);
		Assert.False (AppController.isMasked);

		swatch.ChangeColor ();
		Assert.Equal ("blue half", mainGem.GetComponent<SpriteRenderer> ().sprite.name);
		gens.ChangeGem ();
		Assert.Equal ("small ruby", gens.assistantGem [1].GetComponent<SpriteRenderer> ().sprite.name);
		texture.ChangeTexture ();
		var clipped = mask.GetComponent<SpriteRenderer> ().sprite.texture.GetPixels (0, 0, 8, 1);
		// The 8 by 4 gold texture, once clipped by the mask, takes the nug's alpha: its left four
		// columns are transparent and its right four opaque, as in the "half" shape.
		Assert.Equal (new [] { 0f, 0, 0, 0, 1, 1, 1, 1 }, System.Array.ConvertAll (clipped, c => c.a));
		Assert.True (AppController.isMasked);
		stone.InstantiateStone ();
		// The pearl copy is expected as the gem's first child at local zero, so it moves with the
		// gem.
		Assert.Equal ("Pearl(Clone)", mainGem.transform.GetChild (0).name);
		Assert.True (mainGem.transform.GetChild (0).localPosition == Vector3.zero);

		// The first tap on the tick ends gem editing: the jewellery scroller opens, the gem glides
		// back to (0, -3, 0) over 22 frames and its background hides a second later.
		Tap (3, -5);
		Assert.False (AppController.isMainGemSelected);
		Assert.True (jewelScroller.activeSelf);
		Host.Steps (22);
		Assert.True (mainGem.transform.position == new Vector3 (0, -3, 0));
		Host.Step (1f);
		Assert.False (gemBackground.activeSelf);

		// The second tap finishes the necklace: the done screen and the first particle effect show
		// and home hides. After scene 12 loads, the necklace is expected to still exist under
		// Keeper, the ForCheck object, while the main gem is gone.
		Tap (3, -5);
		Assert.True (AppController.isneklace);
		Assert.True (done.activeSelf);
		Assert.False (home.activeSelf);
		Assert.True (particles [0].activeSelf);
		UnityEngine.SceneManagement.SceneManager.LoadScene (12);
		Host.Step ();
		Assert.True (crown != null);
		Assert.Equal ("Keeper", crown.transform.parent.name);
		Assert.True (mainGem == null);
	}

	[Fact]
	public void The_destroy_button_removes_every_carried_item_and_items_move_to_the_crown_s_places ()
	{
		Host.BeginScene ();
		MainCamera ();
		var carried = new [] { Obj ("Ring"), Obj ("Pin") };
		foreach (var item in carried)
			item.tag = "mainItem";
		var kept = Obj ("Table");
		Box ("Destroy").AddComponent<Destroy> ();
		var gem = Obj ("Gem").AddComponent<AllGemPositionsWithTheirItems> ();
		gem.GemPositions = new [] { new Vector3 (1, 1, 0), new Vector3 (2, 3, 0) };
		Host.EndScene ();
		Host.Step ();
		Tap (0, 0);
		// Only objects tagged mainItem are destroyed; the untagged table stays.
		Assert.True (carried [0] == null && carried [1] == null);
		Assert.True (kept != null);
		AppController.crownSelected = 1;
		// crownSelected picks the entry of GemPositions, so a value of 1 moves the gem to (2, 3,
		// 0) in local space.
		gem.ChangePositions ();
		Assert.True (gem.transform.localPosition == new Vector3 (2, 3, 0));
	}
}
