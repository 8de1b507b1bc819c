/*
 * Closes the gallery view on click, reversing GalleryScript.OnMouseDown. It brings back the bar,
 * close and home buttons, the pony body and the gallery button's sprite, hides the background and
 * scroller, then deactivates itself.
 */
using UnityEngine;

public class CloseBtnClick : MonoBehaviour
{
    public GameObject GallerybtnObj;
    public GameObject PonyBodyObject;
    public GameObject ScrollObject;
    public GameObject ParentScroller;
    public GameObject Bar;
    GalleryScript GalleryConObj;
    public GameObject close, home,background;
    public GameObject offObjects;

    public void Start()
    {
        // Looked up, but nothing here uses it.
        GalleryConObj = FindObjectOfType<GalleryScript>();
    }
    public void OnMouseDown()
    {
        offObjects.SetActive(true);
        close.SetActive(true);
        home.SetActive(true);
        background.SetActive(false);
        Bar.SetActive(true);
        // Only the renderer is turned back on, because GalleryScript hides the gallery button that
        // way and leaves its object active.
        GallerybtnObj.GetComponent<SpriteRenderer>().enabled = true;
        PonyBodyObject.SetActive(true);
        ScrollObject.SetActive(false);
        gameObject.SetActive(false);
    }
}
