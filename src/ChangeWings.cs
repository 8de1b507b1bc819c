/*
 * On a mouse press, plays the audio on the object named Items and sets the static wing flag. It
 * then puts the three replacement sprites on the three icon objects, saves their sprite names to
 * PlayerPrefs, and makes the icons opaque white.
 */
using UnityEngine;

public class ChangeWings : MonoBehaviour
{
    /// <summary>
    /// Both arrays are paired by index: slot 0, 1 and 2 of ReplaceIcon go to the same slot of
    /// SpriteIcon, so each array needs all three entries filled.
    /// </summary>
    public GameObject[]SpriteIcon=new GameObject[3];
    public Sprite[] ReplaceIcon=new Sprite[3];
    public static bool isWingSelect;
    public void OnMouseDown()
    {
        GameObject.Find("Items").GetComponent<AudioSource>().Play();
        isWingSelect = true;
        SpriteIcon[0].GetComponent<SpriteRenderer>().sprite = ReplaceIcon[0];
        SpriteIcon[1].GetComponent<SpriteRenderer>().sprite = ReplaceIcon[1];
        SpriteIcon[2].GetComponent<SpriteRenderer>().sprite = ReplaceIcon[2];
        PlayerPrefs.SetString("ponyWingOne", ReplaceIcon[0].name);
        PlayerPrefs.SetString("ponyWingTwo", ReplaceIcon[1].name);
        PlayerPrefs.SetString("ponyWingThree", ReplaceIcon[2].name);

        // Opaque white clears any earlier tint or transparency, so the new sprites show as drawn.
        SpriteIcon[0].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);
        SpriteIcon[1].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);
        SpriteIcon[2].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);
    }
}
