/*
 * Checks paint colour selection and the ShowPixels reveal. Picking a colour sets
 * paintColorSelected and isReadyToPaint, shows the brush, stretches the chosen swatch and squashes
 * the others. The magic stick then cycles the colour once a second until a swatch is picked. The
 * reveal tests compare the alpha of each row of a 4 by 11 picture after stepping the reveal
 * forward or back.
 */
using UnityEngine;
using Xunit;

public class PaintingTests : GameTest
{
	[Fact]
	public void A_colour_turns_painting_on_and_the_magic_stick_cycles_until_another_colour_is_picked ()
	{
		Host.BeginScene ();
		Effects ();
		var brush = Obj ("Brush");
		brush.SetActive (false);
		var red = Obj ("Red");
		red.AddComponent<AudioSource> ();
		var blue = Obj ("Blue");
		blue.AddComponent<AudioSource> ();
		var pickRed = red.AddComponent<changePaintColor> ();
		pickRed.indexNumber = 7;
		pickRed.otherColors = new [] { blue };
		pickRed.color = brush;
		var pickBlue = blue.AddComponent<changePaintColor> ();
		pickBlue.indexNumber = 2;
		pickBlue.otherColors = new [] { red };
		pickBlue.color = brush;
		var stick = Obj ("Magic");
		stick.AddComponent<AudioSource> ();
		var magic = stick.AddComponent<magicStick> ();
		magic.color = brush;
		magic.otherColors = new [] { red, blue };
		Host.EndScene ();
		Host.Step ();
		pickRed.ChangeColor ();
		Assert.True (AppController.isReadyToPaint);
		Assert.True (brush.activeSelf);
		Assert.Equal (7, AppController.paintColorSelected);
		// The chosen swatch is scaled to (1, 1.2, 1) and the other swatch to (0.8, 1, 1).
		Assert.True (red.transform.localScale == new Vector3 (1, 1.2f, 1));
		Assert.True (blue.transform.localScale == new Vector3 (0.8f, 1, 1));

		magic.magicFunction ();
		Host.Step (1f);
		// Starting from 7, each second adds one and 8 wraps to 1: 7, 8, 1, 2.
		Assert.Equal (8, AppController.paintColorSelected);
		Host.Step (1f);
		Assert.Equal (1, AppController.paintColorSelected);
		Host.Step (1f);
		Assert.Equal (2, AppController.paintColorSelected);
		pickBlue.ChangeColor ();
		Host.Steps (3, 1f);
		// Picking blue stops the cycle at 2 and clears isMagicStick.
		Assert.Equal (2, AppController.paintColorSelected);
		Assert.False (AppController.isMagicStick);
	}

	static ShowPixels Picture (bool empty)
	{
		var texture = new Texture2D (4, 11);
		var opaque = new Color[44];
		for (int i = 0; i < opaque.Length; i++)
			opaque [i] = new Color (1, 0, 0, 1);
		texture.SetPixels (opaque);
		var go = Obj ("Picture");
		// The picture is built inactive so that WantToEmpty is set before the component first
		// runs; activating it afterwards lets it clear the picture or keep it.
		go.SetActive (false);
		go.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (texture, new Rect (0, 0, 4, 11), new Vector2 (0.5f, 0.5f), 100);
		var reveal = go.AddComponent<ShowPixels> ();
		reveal.WantToEmpty = empty;
		go.SetActive (true);
		return reveal;
	}

	static float[] RowAlpha (ShowPixels picture)
	{
		var texture = picture.GetComponent<SpriteRenderer> ().sprite.texture;
		// Takes one sample per row from column 0; y = 0 is the bottom row, so index 0 of the
		// result is the bottom.
		var alpha = new float[texture.height];
		for (int y = 0; y < alpha.Length; y++)
			alpha [y] = texture.GetPixels (0, y, 1, 1) [0].a;
		return alpha;
	}

	[Fact]
	public void A_picture_is_revealed_from_the_bottom_and_hidden_from_the_top_in_bands ()
	{
		// Eleven rows in bands of two: the top band has one row.
		var reveal = Picture (false);
		// With WantToEmpty false, the picture starts fully transparent.
		Assert.All (RowAlpha (reveal), a => Assert.Equal (0f, a));
		reveal.PixelbyPixel ();
		reveal.PixelbyPixel ();
		// Two steps reveal the bottom two bands, rows 0 to 3.
		Assert.Equal (new [] { 1f, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 }, RowAlpha (reveal));
		for (int step = 0; step < 5; step++)
			reveal.PixelbyPixel ();
		reveal.PixelbyPixelReverse ();
		// Seven steps in all cover the six bands, and one reverse step then clears the one-row top
		// band, row 10.
		Assert.Equal (new [] { 1f, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0 }, RowAlpha (reveal));

		var hide = Picture (true);
		Assert.All (RowAlpha (hide), a => Assert.Equal (1f, a));
		hide.PixelbyPixelReverse ();
		// On a full picture, one reverse step clears rows 9 and 10.
		Assert.Equal (new [] { 1f, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0 }, RowAlpha (hide));

		var fill = Picture (false);
		fill.StartFiling ();
		Host.Steps (6);
		// StartFiling, like the replay below, fills the whole picture within six frames, one for
		// each band.
		Assert.All (RowAlpha (fill), a => Assert.Equal (1f, a));

		var replay = Picture (false);
		replay.LoadDumySpriteAndFiiling ();
		Host.Steps (6);
		Assert.All (RowAlpha (replay), a => Assert.Equal (1f, a));

		var wipe = Picture (true);
		wipe.StartCoroutine (wipe.PixelrReverse ());
		Host.Steps (6);
		// The PixelrReverse coroutine empties a full picture within the same six frames.
		Assert.All (RowAlpha (wipe), a => Assert.Equal (0f, a));
	}
}
