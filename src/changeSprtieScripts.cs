/*
 * On a mouse press, plays the Items object's audio. Then, by value, it applies ReplaceIcon to the
 * eye or dress icon, saves the sprite name to PlayerPrefs and sets the matching static flag.
 */
using UnityEngine;

public class changeSprtieScripts : MonoBehaviour
{
    public GameObject SpriteIcon;
    public Sprite ReplaceIcon;
    /// <summary>
    /// A value of 1 selects eye and 2 selects dress; any other value only plays the sound.
    /// </summary>
    public int value;
    public static bool isEyeSelect, isDressSelect;
    public void OnMouseDown()
    {
        GameObject.Find("Items").GetComponent<AudioSource>().Play();
        if (value == 1)
        {
            isEyeSelect = true;
            PlayerPrefs.SetString("ponyEye", ReplaceIcon.name);
            SpriteIcon.GetComponent<SpriteRenderer>().sprite = ReplaceIcon;
            // Opaque white clears any earlier tint or transparency, so the new sprite shows as
            // drawn.
            SpriteIcon.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);
        }
        else if( value == 2)
        {
            isDressSelect = true;
            PlayerPrefs.SetString("ponyDress", ReplaceIcon.name);
            SpriteIcon.GetComponent<SpriteRenderer>().sprite = ReplaceIcon;
            SpriteIcon.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);
        }
    }
}
