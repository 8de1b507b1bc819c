using UnityEngine;

/// <summary>
/// State the scenes' scripts share, and the scene object that shows the purchase dialogue when a
/// locked item is tapped.
/// </summary>
public class AppController : MonoBehaviour {

	public static bool isSound = true;
	public static bool isMusic = true;

	// Raised while a dialog shows (CloseDialog); drags and scrollers wait for it.
	public static bool isDialogue;

	// Outfit made in the dress-up, worn in the contest.
	public static bool isCompleteDress, isShirt, isSkirt, isTights, isGlasses, isShoes;
	public static Sprite completeDress, shirt, skirts, tights, glasses, shoes;

	// Makeup, by category number.
	public static Sprite[] RJMakeUpSprites;
	public static Sprite OpenLipGloss, OpenLipStic;

	// Jewellery: the shape and crown picked, and the kind of item made.
	public static int crownSelected, mainGemShapeSelected;
	public static bool isMasked, isMainGemSelected;
	public static bool iscrown, isneklace, isbraslate, isMobile, isHairPin, isEaring;

	// Painting.
	public static bool isReadyToPaint, isMagicStick;
	public static int paintColorSelected;

	// Scenes played, read by the contest.
	public static bool RjScene, briririoScene, dalvobexScene;
	public static bool showGameLoopEnd;
	public static int LoopingScene;

	// Unlocks: nothing in the game sets isPurchased, so locked items stay locked until enough
	// games (gamePlayed) are played.
	public static int isPurchased;
	public static int gamePlayed;
	public static int toPlay;
	public static bool showPurchaseDialogue;

	public GameObject purchaseDialogue;

	// Design resolution that getMWidth and getMHeight scale from.
	const float designWidth = 720f;
	const float designHeight = 1280f;

	// Update is called once per frame
	void Update () {
		// Raised by ItemButtonScroller for a locked item; the dialogue carries CloseDialog.
		if (showPurchaseDialogue) {
			purchaseDialogue.SetActive (true);
			showPurchaseDialogue = false;
		}
	}

	public static float getMWidth (float width) {
		return width * Screen.width / designWidth;
	}

	public static float getMHeight (float height) {
		return height * Screen.height / designHeight;
	}
}
