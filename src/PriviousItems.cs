/*
 * Shows the pony wearing its previously saved parts whenever the object is enabled. Each of the
 * seven renderers gets a Resources sprite named by a PlayerPrefs string, using the same keys and
 * folders as the level-selection preview. Afterwards, CameraScript's static count is set back to
 * zero.
 */
using UnityEngine;

public class PriviousItems : MonoBehaviour {

    public GameObject PonyEye;
    public GameObject PonyHairHead;
    public GameObject PonyHairTail;
    public GameObject PonyDress;
    public GameObject PonyWingOne;
    public GameObject PonyWingTwo;
    public GameObject PonyWingThree;

    void OnEnable()
    {

        PonyEye.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("eye/eyes/" + PlayerPrefs.GetString("ponyEye"));

        PonyHairHead.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("hair/large_on_the_horse/" + PlayerPrefs.GetString("ponyHairHead"));

        PonyHairTail.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("hair/large_on_the_horse/" + PlayerPrefs.GetString("ponyHairTail"));

        PonyDress.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("dresses/Dresses/" + PlayerPrefs.GetString("ponyDress"));

        // The three wing slots share the wings/wing folder but each reads its own key.
        PonyWingOne.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("wings/wing/" + PlayerPrefs.GetString("ponyWingOne"));

        PonyWingTwo.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("wings/wing/" + PlayerPrefs.GetString("ponyWingTwo"));

        PonyWingThree.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("wings/wing/" + PlayerPrefs.GetString("ponyWingThree"));
        CameraScript.count = 0;
    }

}
