/*
 * A tab button that swaps which scroller is visible. A click shows particles, puts this button on
 * offSprite, turns off painting and magic stick mode, calls changeButtonSprite on each entry of
 * allObjects, hides allScrollersToDisable and shows scrollerToEnable.
 */
using UnityEngine;

public class EnableScroller : MonoBehaviour
{
	public GameObject[] allScrollersToDisable;
	public EnableScroller[] allObjects;
	public Sprite offSprite;
	Sprite onSprite;
	public GameObject scrollerToEnable;

	void Awake ()
	{
		// The sprite present at Awake is stored as the on sprite so changeButtonSprite can restore
		// it later.
		onSprite= GetComponent<SpriteRenderer> ().sprite;

	}

	void Start ()
	{
		
	}

	void Update ()
	{
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) 
		{
			ShowParticles.ClickCall (transform.position);
			GetComponent<SpriteRenderer> ().sprite = offSprite;
			AppController.isReadyToPaint = false;
			AppController.isMagicStick = false;

			for (int i = 0; i < allObjects.Length; i++) 
			{
				allObjects[i].changeButtonSprite ();
			}
			for (int i = 0; i < allScrollersToDisable.Length; i++) 
			{
				allScrollersToDisable [i].SetActive (false);
			}
			scrollerToEnable.SetActive (true);
		}
	}
	/// <summary>
	/// Does the same scroller swap as a click, but skips the sprite, particle and flag changes;
	/// enablesBar calls it after its own click.
	/// </summary>
	public  void scrollerEnabler()
	{
			
		for (int i = 0; i < allScrollersToDisable.Length; i++) 
		{
				allScrollersToDisable[i].SetActive (false);
		}
		scrollerToEnable.SetActive (true);

	}
	public void changeButtonSprite()
	{
		GetComponent<SpriteRenderer> ().sprite = onSprite;
	}
}
