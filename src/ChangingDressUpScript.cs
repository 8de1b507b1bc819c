/*
 * Dresses the pony from saved choices whenever this object is enabled. Each part's SpriteRenderer
 * gets a sprite loaded from Resources, using a folder for that part plus the name saved under the
 * part's PlayerPrefs key. Start then switches the five body objects off once.
 */
using UnityEngine;

public class ChangingDressUpScript : MonoBehaviour
{
    public GameObject PonyDress;
    public GameObject PonyEye;
    public GameObject PonyHairHead;
    public GameObject PonyHairTail;
    public GameObject PonyWingOne;
    public GameObject PonyWingTwo;
    public GameObject PonyWingThree;

    public GameObject body1;
    public GameObject body2;
    public GameObject body3;
    public GameObject body4;
    public GameObject body5;

    private void OnEnable()
    {
            Debug.Log("nOT cOMING" + PlayerPrefs.GetString("ponyEye"));

            PonyEye.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("eye/eyes/" + PlayerPrefs.GetString("ponyEye"));

            // Head and tail hair load from the same folder under separate keys, so either slot can
            // take any sprite from that folder.
            PonyHairHead.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("hair/large_on_the_horse/" + PlayerPrefs.GetString("ponyHairHead"));

            PonyHairTail.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("hair/large_on_the_horse/" + PlayerPrefs.GetString("ponyHairTail"));
            PonyDress.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("dresses/Dresses/" + PlayerPrefs.GetString("ponyDress"));

            // All three wings share one folder but read their own keys, so each wing can show a
            // different sprite.
            PonyWingOne.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("wings/wing/" + PlayerPrefs.GetString("ponyWingOne"));
            PonyWingTwo.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("wings/wing/" + PlayerPrefs.GetString("ponyWingTwo"));
            PonyWingThree.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("wings/wing/" + PlayerPrefs.GetString("ponyWingThree"));
    }
    void Start()
    {
        // On the first activation Start runs after OnEnable, so the bodies are hidden after the
        // first dress-up; later re-enables run OnEnable only.
        body1.SetActive(false);
        body2.SetActive(false);
        body3.SetActive(false);
        body4.SetActive(false);
        body5.SetActive(false);
    }
}
