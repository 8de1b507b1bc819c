/*
 * Dresses a pony preview from saved choices and acts as a button to the next scene. When the
 * object is enabled, each of the seven part renderers gets a sprite from Resources, named by a
 * PlayerPrefs string under a matching key. Every frame afterwards, a click on this object's 2D
 * collider loads the scene at build index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoToLevelSelection : MonoBehaviour {

    public GameObject PonyEye;
    public GameObject PonyHairHead;
    public GameObject PonyHairTail;
    public GameObject PonyDress;
    public GameObject PonyWingOne;
    public GameObject PonyWingTwo;
    public GameObject PonyWingThree;

    void OnEnable () {

        PonyEye.GetComponent<SpriteRenderer>().sprite = 
            Resources.Load<Sprite>("eye/eyes/" + PlayerPrefs.GetString("ponyEye"));
        // Head and tail hair read different keys but load from the same folder.
        PonyHairHead.GetComponent<SpriteRenderer>().sprite = 
            Resources.Load<Sprite>("hair/large_on_the_horse/" + PlayerPrefs.GetString("ponyHairHead"));
        PonyHairTail.GetComponent<SpriteRenderer>().sprite = 
            Resources.Load<Sprite>("hair/large_on_the_horse/" + PlayerPrefs.GetString("ponyHairTail"));
        PonyDress.GetComponent<SpriteRenderer>().sprite = 
            Resources.Load<Sprite>("dresses/Dresses/" + PlayerPrefs.GetString("ponyDress"));
        PonyWingOne.GetComponent<SpriteRenderer>().sprite = 
            Resources.Load<Sprite>("wings/wing/" + PlayerPrefs.GetString("ponyWingOne"));
        PonyWingTwo.GetComponent<SpriteRenderer>().sprite = 
            Resources.Load<Sprite>("wings/wing/" + PlayerPrefs.GetString("ponyWingTwo"));
        PonyWingThree.GetComponent<SpriteRenderer>().sprite = 
            Resources.Load<Sprite>("wings/wing/" + PlayerPrefs.GetString("ponyWingThree"));

    }

    void Update () {

        if (Utility.isClicked_2D(GetComponent<Collider2D>())) {
            // The scene is loaded by build index, so reordering the build list changes where this
            // button leads.
            SceneManager.LoadScene(2);
        }
    }
}
