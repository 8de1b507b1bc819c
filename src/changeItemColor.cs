/*
 * Handles a click on a shape or crown button. It records index as the selected main gem shape,
 * copies the button image onto item, and switches each changeTransparemtShape in obj to the
 * matching sprite. An active mask is cleared through the maskapplying component on the parent of
 * obj[0]. When the button is not in the main scroller, it also refreshes the allColors swatches
 * and the texture on obj[1].
 */
using UnityEngine;
using UnityEngine.UI;

public class changeItemColor : MonoBehaviour
{
	public GameObject item;
	public int index;
	public Sprite[] newSprite;
	public changeTransparemtShape [] obj;
	public bool isMainScroller;
	public Sprite[] allCrowns;
	public changeColorMainGem[] allColors;

	void Awake ()
	{
		if(isMainScroller)
		{
			// Crown buttons take their image from the currently selected crown before any Start
			// runs.
			GetComponent<Image> ().sprite = allCrowns[AppController.crownSelected];
		}
	}

	void Start ()
	{

	}

	void Update ()
	{
		
	}

	public void ChangeColor()
	{
		ShowParticles.ClickCall (transform.position);
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Play ();
		}
		// This is set before the swatch refresh below because changeColorMainGem.ChangeImage reads
		// it.
		AppController.mainGemShapeSelected = index;
		if(isMainScroller)
		{
			item.GetComponent<SpriteRenderer>().sprite= GetComponent<Image> ().sprite;
		}
		else
		{
			for(int i=0;i<allColors.Length;i++)
			{
				allColors [i].ChangeImage ();
			}
			item.GetComponent<SpriteRenderer>().sprite= GetComponent<Image> ().sprite;
		}
		for(int i=0;i<obj.Length;i++)
		{
			
			obj[i].ChanhgeMaskedObjectShape (index);
			// Runs at most once per call, because the flag is cleared right away. It always
			// targets the parent of obj[0], whatever i is.
			if(AppController.isMasked)
			{
				
				obj[0].transform.parent.gameObject.GetComponent<maskapplying>().RemoveTexture();
				AppController.isMasked = false;
			}
			if(isMainScroller==false)
			{
				// Only obj[1] has its ShowPixels texture refreshed, so non-main scrollers need at
				// least two entries in obj.
				if (i == 1) {
					obj [1].GetComponent<ShowPixels> ().changeTexture ();
				}
			}

		}
	}
}
