/*
 * Covers the photo scene. The camera button flashes, plays its sound, hides its sprite and writes
 * the next numbered screenshot, then hides itself. The gallery lists one thumbnail for each
 * screenshot file it finds, newest first, and the close button brings the pony and the gallery
 * button back. A photography item follows a drag and snaps back on release. Screenshots live in
 * Application.persistentDataPath, and PlayerPrefs "FileCount" holds the last number used.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PhotoTests : GameTest
{
	[Fact]
	public void The_camera_flashes_saves_the_next_numbered_screenshot_and_hides_after_a_moment ()
	{
		PlayerPrefs.SetInt ("FileCount", 4);
		Host.BeginScene ();
		MainCamera ();
		var cameraButton = Box ("Camera");
		cameraButton.AddComponent<SpriteRenderer> ();
		cameraButton.AddComponent<AudioSource> ();
		var shot = cameraButton.AddComponent<CameraScript> ();
		shot.cameraLightObj = Obj ("Flash");
		shot.cameraLightObj.SetActive (false);
		cameraButton.SetActive (false);
		Box ("Show", 2, 2).AddComponent<ShowCameraScript> ().CameraObject = cameraButton;
		Host.EndScene ();
		Host.Step ();
		Tap (2, 2);
		// Tapping Show at (2, 2) activates the camera button.
		Assert.True (cameraButton.activeSelf);
		Host.Press (ScreenAt (0, 0));
		Host.Step (0.1f);
		Host.Release ();
		Assert.True (shot.cameraLightObj.activeSelf);
		Assert.False (cameraButton.GetComponent<SpriteRenderer> ().enabled);
		Assert.True (cameraButton.GetComponent<AudioSource> ().isPlaying);
		// A FileCount of 4 makes the next shot number 5. The file is expected to be a full-screen
		// 720 by 1280 PNG, and the count is saved as 5.
		var file = Path.Combine (Application.persistentDataPath, "screenshot_5.png");
		Assert.True (File.Exists (file));
		var image = new Texture2D (1, 1);
		image.LoadImage (File.ReadAllBytes (file));
		Assert.Equal ((720, 1280), (image.width, image.height));
		Assert.Equal (5, PlayerPrefs.GetInt ("FileCount"));

		// After four more 0.1 s frames the flash is off but the button still shows. After four
		// more, the button hides and its collider is enabled again.
		Host.Steps (4, 0.1f);
		Assert.False (shot.cameraLightObj.activeSelf);
		Assert.True (cameraButton.activeSelf);
		Host.Steps (4, 0.1f);
		Assert.False (cameraButton.activeSelf);
		Assert.True (cameraButton.GetComponent<Collider2D> ().enabled);
	}

	[Fact]
	public void The_gallery_shows_one_thumbnail_per_saved_shot_newest_first_and_close_brings_the_pony_back ()
	{
		PlayerPrefs.SetInt ("FileCount", 3);
		// Files 1 and 3 exist and 2 does not, under a count of 3. The gallery lists only the files
		// that exist, from the highest number down, and the old Old child is gone.
		foreach (var n in new [] { 1, 3 })
			File.WriteAllBytes (Path.Combine (Application.persistentDataPath, "screenshot_" + n + ".png"), new Texture2D (8, 6).EncodeToPNG ());
		Host.BeginScene ();
		MainCamera ();
		var scroller = Obj ("Scroller");
		scroller.AddComponent<RectTransform> ();
		Obj ("Old", 0, 0, scroller);
		var gallery = Box ("Gallery", -2, 0);
		gallery.AddComponent<SpriteRenderer> ();
		var g = gallery.AddComponent<GalleryScript> ();
		g.ParentScroller = scroller;
		g.PonyBody = Obj ("Pony");
		g.ScrollObject = Obj ("Scroll");
		g.ScrollObject.SetActive (false);
		g.Closebtn = Box ("Close", 2, 0);
		g.Closebtn.SetActive (false);
		g.offObjects = Obj ("Off"); g.Hint1 = Obj ("Hint1"); g.Hint2 = Obj ("Hint2"); g.bar = Obj ("Bar");
		g.backgrond = Obj ("Background"); g.close = Obj ("X"); g.home = Obj ("Home");
		var close = g.Closebtn.AddComponent<CloseBtnClick> ();
		close.GallerybtnObj = gallery; close.PonyBodyObject = g.PonyBody; close.ScrollObject = g.ScrollObject;
		close.Bar = g.bar; close.close = g.close; close.home = g.home; close.background = g.backgrond; close.offObjects = g.offObjects;
		Host.EndScene ();
		Host.Step ();
		Tap (-2, 0);
		Assert.Equal (new [] { "Image_3", "Image_1" }, Names (scroller));
		// The thumbnail is the 8 px wide image read from the file.
		Assert.Equal (8, scroller.transform.GetChild (0).GetComponent<RawImage> ().texture.width);
		Assert.False (g.PonyBody.activeSelf);
		Assert.True (g.ScrollObject.activeSelf);

		var thumbnail = scroller.transform.GetChild (0).GetComponent<RawImage> ().texture;
		Tap (2, 0);
		Assert.True (g.PonyBody.activeSelf);
		Assert.False (g.ScrollObject.activeSelf);
		Assert.True (gallery.GetComponent<SpriteRenderer> ().enabled);
		Tap (-2, 0);
		Assert.Equal (new [] { "Image_3", "Image_1" }, Names (scroller));
		// Reopening rebuilds the list, and Unity's == reports the earlier thumbnail texture as
		// destroyed.
		Assert.True (thumbnail == null);
	}

	static string[] Names (GameObject parent)
	{
		var names = new string[parent.transform.childCount];
		for (int i = 0; i < names.Length; i++)
			names [i] = parent.transform.GetChild (i).name;
		return names;
	}

	[Fact]
	public void A_photography_item_follows_the_drag_and_snaps_back ()
	{
		Host.BeginScene ();
		MainCamera ();
		var item = Box ("Hat", 1, 1);
		var drag = item.AddComponent<DragingPhotographyItems> ();
		drag.hint = Obj ("Hint");
		drag.hint.AddComponent<SpriteRenderer> ();
		drag.otherCollider = Box ("Head", -3, -3);
		Host.EndScene ();
		Host.Step ();
		Host.Press (ScreenAt (1, 1));
		Host.Step ();
		Assert.True (drag.hint.activeSelf);
		Host.Move (ScreenAt (-2, 2));
		Host.Step ();
		// The item follows the pointer's world point, here (-2, 2, 0), and the hint shows while
		// the item is held.
		Assert.True (item.transform.position == new Vector3 (-2, 2, 0));
		Host.Release ();
		Host.Step ();
		// Released away from the Head collider at (-3, -3), the item returns to its starting point
		// (1, 1, 0) and the hint hides.
		Assert.True (item.transform.position == new Vector3 (1, 1, 0));
		Assert.False (drag.hint.activeSelf);
	}
}
