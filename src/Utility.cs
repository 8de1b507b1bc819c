using UnityEngine;

/// <summary>
/// Pointer, sound and ad helpers for the scripts: the pointer is the first finger on a device and
/// the left mouse button in the editor; world positions go through Camera.main.
/// </summary>
public static class Utility {

	/// <summary>
	/// True only on the frame the pointer goes down over the collider; a disabled collider, or one
	/// on an inactive object, overlaps nothing.
	/// </summary>
	public static bool isClicked_2D (Collider2D collider) {
		return collider != null && isTouchedDown () && collider.OverlapPoint (getPositionVector2 ());
	}

	/// <summary>
	/// Held, or let go this frame: a device still lists the finger on the frame it ends, so drags
	/// see their release inside an isTouched block.
	/// </summary>
	public static bool isTouched () {
		return Input.touchCount > 0 || Input.GetMouseButton (0) || Input.GetMouseButtonUp (0);
	}

	public static bool isTouchedDown () {
		return getTouched_Phase2D () == TouchPhase.Began;
	}

	/// <summary>
	/// Canceled while nothing is down, so no script takes it for a press or a drag.
	/// </summary>
	public static TouchPhase getTouched_Phase2D (int index = 0) {
		if (Input.touchCount > index)
			return Input.touches [index].phase;
		if (Input.GetMouseButtonDown (0))
			return TouchPhase.Began;
		if (Input.GetMouseButtonUp (0))
			return TouchPhase.Ended;
		if (Input.GetMouseButton (0))
			return TouchPhase.Moved;
		return TouchPhase.Canceled;
	}

	public static Vector2 getPositionVector2 () {
		return Camera.main.ScreenToWorldPoint (getPositionVector3 (0));
	}

	/// <summary>
	/// Screen position of finger index, or of the mouse when that finger is not down, so a
	/// one-finger pan reads the same point whatever index it asks for.
	/// </summary>
	public static Vector3 getPositionVector3 (int index) {
		if (Input.touchCount > index)
			return Input.touches [index].position;
		return Input.mousePosition;
	}

	/// <summary>
	/// The tap sound (soundHandLer's clip 0), when sound is on and the scene has a sound player.
	/// </summary>
	public static void SoundPollInitCall () {
		if (AppController.isSound && Object.FindObjectOfType<soundHandLer> () != null)
			soundHandLer.playClip (0, false);
	}

	public static void MainMenuAds () {
		StartApp.StartAppWrapper.showAd ();
	}

	/// <summary>
	/// A game loop ended: counts it for the item unlocks and asks for the interstitial.
	/// </summary>
	public static void GameLoopEndAds () {
		AppController.gamePlayed++;
		StartApp.StartAppWrapper.showAd ();
	}
}
