/*
 * Opens a photo gallery on click. It hides the play scene, shows the scroller and rebuilds a row
 * of thumbnails from the screenshots saved under persistentDataPath. Layout is kept in running
 * fields rather than recomputed: PosXOffset is the x of the last thumbnail, and ScrollerXoffset
 * and ScrollerWidthOffset hold the scroller's anchored x and width. Clearing old thumbnails
 * subtracts from these fields and adding new ones adds to them, so the values carry over and each
 * opening undoes the last.
 */
using UnityEngine;
using UnityEngine.UI;

public class GalleryScript : MonoBehaviour
{
    public GameObject ParentScroller;
    public float PosXOffset;
    public float PoxYOffset;
    /// <summary>
    /// Starts at 0 and becomes 9 after the first thumbnail, so on the very first opening the first
    /// thumbnail sits at PosXOffset itself.
    /// </summary>
    private float posXAddvalue;
    private float posXNegValue;
    public float fixheight;
    public float imgfixwidth;
    public float imgfixheight;

    public Sprite background1;
    public Sprite background2;

    public float ScrollerXoffset;
    public float ScrollerWidthOffset;
    /// <summary>
    /// Like posXAddvalue, these start at 0 and become 5 and 10 only after the first add. Example
    /// with 3 files and starting width W: the first opening gives W+0+10+10 = W+20, clearing 3
    /// gives W-10, and re-adding 3 gives W+20 again.
    /// </summary>
    private float ScrollerXAddVal;
    private float ScrollerWidthAddVal;
    private float ScrollerXNegVal;
    private float ScrollerWidthNegVal;
    public GameObject PonyBody;
    public GameObject Closebtn;
    public GameObject ScrollObject;
    public GameObject Hint1;
    public GameObject Hint2;
    public GameObject bar;
    public GameObject backgrond;
    public GameObject close, home;
    public GameObject offObjects;

    public void OnMouseDown()
    {
        offObjects.SetActive(false);
        Hint1.SetActive(false);
        Hint2.SetActive(false);
        bar.SetActive(false);
        backgrond.SetActive(true);
        close.SetActive(false);
        home.SetActive(false);
        GetComponent<SpriteRenderer>().enabled = false;
        ScrollObject.SetActive(true);
        PonyBody.SetActive(false);
        Closebtn.SetActive(true);

        // Destroys the old thumbnails with their textures and shrinks the scroller by 10 width and
        // 5 x for each one; PosXOffset moves back 9 per thumbnail.
        foreach (Transform fileimage in ParentScroller.transform)
        {
            posXNegValue = 9f;
            PosXOffset = PosXOffset - posXNegValue;
            ScrollerWidthNegVal = 10f;
            ScrollerXNegVal = ScrollerWidthNegVal / 2;
            // The compound assignments write the shrunken values back into the fields, so the next
            // add starts from them.
            ParentScroller.GetComponent<RectTransform>().anchoredPosition = new Vector2(ScrollerXoffset -= ScrollerXNegVal, -3.5763e-07f);
            ParentScroller.GetComponent<RectTransform>().sizeDelta = new Vector2(ScrollerWidthOffset -= ScrollerWidthNegVal, fixheight);
            // Destroy is deferred, so iterating over the children here still visits every one of
            // them. A thumbnail's texture was made here and goes with it.
            if (fileimage.GetComponent<RawImage>() != null)
                Destroy(fileimage.GetComponent<RawImage>().texture);
            Destroy(fileimage.gameObject);
        }

        
        int countimages = PlayerPrefs.GetInt("FileCount");
        print("player prefer:" + countimages);

        // Counts down from FileCount, so the newest screenshot comes first at the left. Missing
        // numbers are skipped and leave no gap.
        for (int i = countimages; i > 0; i--)
        {
            string fileName = "screenshot_" + i;
            string url = Application.persistentDataPath + "/" + fileName + ".png";
            Debug.Log("url" + url);
            if (System.IO.File.Exists(url))
            {
                byte[] Filebytes = System.IO.File.ReadAllBytes(url);
                // LoadImage resizes the texture to the PNG's own size, so 73x73 is only a starting
                // size.
                Texture2D texture = new Texture2D(73,73);
                texture.LoadImage(Filebytes);
                GameObject photo = new GameObject();
                RawImage image = photo.AddComponent<RawImage>();
                // Anchoring to the parent's top-left corner makes the anchoredPosition below an
                // offset from that corner.
                image.rectTransform.anchorMin = new Vector2(0, 1);
                image.rectTransform.anchorMax = new Vector2(0, 1);
                image.rectTransform.pivot = new Vector2(0.5f, 0.5f);
                
                image.rectTransform.sizeDelta = new Vector2(imgfixwidth, imgfixheight);
                image.rectTransform.SetParent(ParentScroller.GetComponent<RectTransform>());
                // The add runs before the value is used. With posXAddvalue at 9 and PosXOffset at
                // P, thumbnails land at P+9, P+18 and so on, while clearing has already moved P
                // back by 9 per old thumbnail.
                image.rectTransform.anchoredPosition = new Vector2(PosXOffset+= posXAddvalue, PoxYOffset);
                image.gameObject.name = "Image_" + i;
                image.texture = texture;

                posXAddvalue = 9f;
                ParentScroller.GetComponent<RectTransform>().anchoredPosition = new Vector2(ScrollerXoffset += ScrollerXAddVal, -3.5763e-07f);
                ParentScroller.GetComponent<RectTransform>().sizeDelta = new Vector2(ScrollerWidthOffset += ScrollerWidthAddVal, fixheight);
                // Set after the first use, which is why the first thumbnail of the first opening
                // leaves the scroller unchanged.
                ScrollerWidthAddVal = 10f;
                ScrollerXAddVal = ScrollerWidthAddVal / 2;
            }
        }
    }
}
