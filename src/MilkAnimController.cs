/*
 * Animation event receivers for the milk pour: jugMilkOn reveals the jug milk, and the sound calls
 * run only when AppController.isSound is on.
 */
using UnityEngine;

public class MilkAnimController : MonoBehaviour {

    public GameObject tableMilk;
    public GameObject jugMilk;

    public GameObject button;

    // Use this for initialization
    void Start () {
		
	}

    //Animation Function Start---------------

    private void jugMilkOn()
    {
        jugMilk.SetActive(true);
    }

    private void atAnimEnd()
    {
        tableMilk.GetComponent<SpriteRenderer>().enabled = true;
        button.GetComponent<Animator>().SetBool("on", true);
        // At the end the table milk sprite stays visible, the button's animator is switched on,
        // and this animated object deactivates itself.
        gameObject.SetActive(false);
    }

    //---------------------------------

    private void playSound(){
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Play ();
		}
	}

	private void stopSound(){
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Stop ();
		}
	}

    //Animation Function End---------------
}
