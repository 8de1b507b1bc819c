/*
 * Drives the item scroller with simulated touches and frames. A tap loads the tapped item's sprite
 * onto a listener that carries a resource path prefix. A locked item instead records toPlay and
 * opens the purchase dialogue one frame later. A drag moves scrollBarPosition, which keeps
 * coasting after release, and an open dialogue blocks every touch. The helpers build a one-row
 * horizontal list, whose five skin styles give it five items, and turn an item index into the
 * screen point at its centre.
 */
using UnityEngine;
using Xunit;

public class ItemScrollerTests : GameTest
{
	// A one-row list across the top of the screen: 100 px items with a 10 px margin, so item i
	// spans x = 10 + 110 i to 110 + 110 i, y = 10 to 110 below the top.
	static ItemButtonScroller List (GameObject listener, bool locked)
	{
		var skin = new GUISkin { customStyles = new GUIStyle[5] };
		for (int i = 0; i < skin.customStyles.Length; i++)
			skin.customStyles [i] = new GUIStyle { normal = { background = new Texture2D (100, 100) } };
		var list = Obj ("List").AddComponent<ItemButtonScroller> ();
		list.optionsSkin = skin;
		list.orientation = ItemButtonScroller.ORIENTATION.HORIZONTAL;
		list.windowSize = new Vector2 (720, 200);
		list.buttonMargin = new Vector2 (10, 10);
		list.listener = listener;
		list.isItemsLock = locked;
		return list;
	}

	static GameObject Listener ()
	{
		var listener = Obj ("Item");
		listener.AddComponent<SpriteRenderer> ();
		listener.AddComponent<ListnerLoadByPath> ().Path = "items/item (";
		return listener;
	}

	/// <summary>
	/// The centre of item i has x = 60 + 110 i, midway between its edges, and y = 1280 - 60, which
	/// turns 60 px below the top into bottom-up screen coordinates on the 1280-high screen; item 2
	/// is at (280, 1220).
	/// </summary>
	static Vector2 Item (int index) { return new Vector2 (60 + 110 * index, 1280 - 60); }

	[Fact]
	public void A_tap_on_an_item_loads_its_sprite_on_the_listener ()
	{
		ResourceSprite ("items/item (2)");
		Host.BeginScene ();
		var listener = Listener ();
		List (listener, false);
		Host.EndScene ();
		Host.Step ();
		TapAt (Item (2));
		Assert.Equal ("item (2)", listener.GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void The_layout_scales_with_the_screen ()
	{
		ResourceSprite ("items/item (3)");
		Host.SetScreen (1440, 2560);
		Host.BeginScene ();
		var listener = Listener ();
		List (listener, false);
		Host.EndScene ();
		Host.Step ();
		// At twice the screen size every length doubles: item 3's centre x of 60 + 330 = 390
		// becomes 780, and its 60 px from the top becomes 120.
		TapAt (new Vector2 (2 * 390, 2560 - 2 * 60));
		Assert.Equal ("item (3)", listener.GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void A_locked_item_opens_the_purchase_dialogue_and_an_unlocked_one_is_sent ()
	{
		ResourceSprite ("items/item (1)");
		AppController.gamePlayed = 3;
		Host.BeginScene ();
		// With gamePlayed at 3 and these Heal values, the list is expected to treat item 2 as
		// locked and item 1 as free.
		Obj ("Unlocks").AddComponent<UnlockedArray> ().Heal = new [] { 0, 2, 5, 8 };
		var listener = Listener ();
		List (listener, true);
		var dialogue = Obj ("Purchase");
		dialogue.AddComponent<CloseDialog> ();
		dialogue.SetActive (false);
		Obj ("App").AddComponent<AppController> ().purchaseDialogue = dialogue;
		Host.EndScene ();
		Host.Step ();
		// A locked tap loads nothing and only records the item in toPlay; the dialogue shows after
		// the next frame, with showPurchaseDialogue already cleared again.
		TapAt (Item (2));
		Assert.Null (listener.GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal (2, AppController.toPlay);
		Host.Step ();
		Assert.True (dialogue.activeSelf);
		Assert.True (AppController.isDialogue);
		Assert.False (AppController.showPurchaseDialogue);

		dialogue.SetActive (false);
		TapAt (Item (1));
		Assert.Equal ("item (1)", listener.GetComponent<SpriteRenderer> ().sprite.name);

		// With isPurchased set to 1, item 3 loads as well, even though the list was built locked.
		AppController.isPurchased = 1;
		ResourceSprite ("items/item (3)");
		TapAt (Item (3));
		Assert.Equal ("item (3)", listener.GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void A_drag_scrolls_the_list_and_a_fling_coasts_to_a_stop ()
	{
		Host.BeginScene ();
		var list = List (Listener (), false);
		Host.EndScene ();
		Host.Step ();
		Host.Press (new Vector2 (500, 1220));
		Host.Step ();
		// Five moves of 40 px to the left add up to 200 px, and scrollBarPosition.x matches that
		// exactly, so the content tracks the finger one to one.
		for (int i = 1; i <= 5; i++) {
			Host.Move (new Vector2 (500 - 40 * i, 1220));
			Host.Step ();
		}
		Assert.Equal (200f, list.scrollBarPosition.x);
		Host.Release ();
		Host.Step ();
		Host.Step ();
		// Release leaves momentum: the position keeps growing for a while, then holds still within
		// 60 frames.
		float coasting = list.scrollBarPosition.x;
		Assert.True (coasting > 200f);
		Host.Steps (60);
		float stopped = list.scrollBarPosition.x;
		Assert.True (stopped > coasting);
		Host.Steps (10);
		Assert.Equal (stopped, list.scrollBarPosition.x);
	}

	[Fact]
	public void The_list_waits_while_a_dialogue_shows ()
	{
		Host.BeginScene ();
		var list = List (Listener (), false);
		Host.EndScene ();
		Host.Step ();
		// The flag is raised before the press, so the whole drag is ignored and the position stays
		// at 0.
		AppController.isDialogue = true;
		Host.Press (new Vector2 (500, 1220));
		Host.Step ();
		Host.Move (new Vector2 (400, 1220));
		Host.Step ();
		Assert.Equal (0f, list.scrollBarPosition.x);
	}

	// Counts the items a plain list reports.
	class Picks : MonoBehaviour
	{
		public int count;
		void IndexRecieved (int index) { count++; }
	}

	[Fact]
	public void A_tap_reports_its_item_once_and_a_drag_an_empty_cell_or_an_open_dialogue_none ()
	{
		// Five items in two rows of three: the third cell of the second row is empty.
		Host.BeginScene ();
		var picks = Obj ("Picks").AddComponent<Picks> ();
		List (picks.gameObject, false).parallelItems = 2;
		Host.EndScene ();
		Host.Step ();
		TapAt (Item (1));
		Assert.Equal (1, picks.count);
		// 280 px across and 170 px from the top is the third cell of the second row, the sixth
		// cell overall, which is empty because there are only five items.
		TapAt (new Vector2 (280, 1280 - 170));
		Assert.Equal (1, picks.count);
		// From item 0 (world -3, 5.8) 200 px to the right.
		Drag (-3, 5.8f, -1, 5.8f);
		Assert.Equal (1, picks.count);
		AppController.isDialogue = true;
		TapAt (Item (1));
		Assert.Equal (1, picks.count);
	}
}
