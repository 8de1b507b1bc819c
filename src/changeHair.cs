/*
 * On a mouse press, plays the Items object's audio, sets the static hair flag, swaps the head and
 * tail sprites, and saves both sprite names to PlayerPrefs.
 */
using UnityEngine;

public class changeHair : MonoBehaviour
{
    public GameObject SpriteHeadIcon;
    public GameObject SpriteTailIcon;
    public Sprite ReplaceHeadIcon;
    public Sprite ReplaceTailIcon;
    /// <summary>
    /// Static, so all instances share it, and it is only ever set to true here.
    /// </summary>
    public static bool isHairSelect;

    public void OnMouseDown()
    {
        GameObject.Find("Items").GetComponent<AudioSource>().Play();
        isHairSelect = true;
        SpriteHeadIcon.GetComponent<SpriteRenderer>().sprite = ReplaceHeadIcon;
        SpriteTailIcon.GetComponent<SpriteRenderer>().sprite = ReplaceTailIcon;
        PlayerPrefs.SetString("ponyHairHead", ReplaceHeadIcon.name);
        PlayerPrefs.SetString("ponyHairTail", ReplaceTailIcon.name);
    }
}
