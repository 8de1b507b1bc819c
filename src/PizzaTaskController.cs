/*
 * Controls one pizza task window whose five step flags are shared as statics and cleared, along
 * with isAnimOn, whenever the window is enabled. Animation events show the timer and first hint on
 * entry, and on exit they close and destroy the window.
 */
using UnityEngine;

public class PizzaTaskController : MonoBehaviour
{

    public static bool[] isTaskComplete = new bool[5];
    public static bool isAnimOn = false;

    public GameObject timer;
    public GameObject hint1;

    public GameObject parent;

    public AudioClip complete;
    public AudioClip faild;

    // Use this for initialization

    private void OnEnable()
    {
		for (int i = 0; i < isTaskComplete.Length; i++) {
			isTaskComplete [i] = false;
		}

        isAnimOn = false;
    }

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Success needs all five steps and no failure; the block repeats every frame while that
		// holds, firing the celebration, marking the customer task complete, switching off the
		// timer's parent and freezing the timer animation at speed 0.
		if (isTaskComplete[0] && isTaskComplete[1] && isTaskComplete[2] && isTaskComplete[3] && isTaskComplete[4] && !CustomerController.isTaskFailed) {

			ShowParticles.Celebration ();
			CustomerController.isTaskComplete = true;
            timer.GetComponent<TimeController>().stopParent();
			timer.GetComponent<Animator> ().speed = 0;
		}

		if(CustomerController.isTaskFailed){
			parent.GetComponent<Animator> ().SetTrigger ("on");
		}
	}

    //Animation Function Start-------------------------

    private void atInEnd()
    {
        timer.SetActive(true);
        hint1.SetActive(true);
    }

    private void atOutEnd()
    {
		// The pizza is counted here, when its window closes, and only if it was finished.
		if (CustomerController.isTaskComplete)
			CustomerController.totalTaskComplete++;
		CustomerController.isTaskOpen = false;
        Destroy(gameObject);
    }

    //----------------

    private void playSound(){
		if (AppController.isSound) {
			// Complete is checked first, so it wins if both flags are set; with neither, the
			// current clip plays.
			if (CustomerController.isTaskComplete) {
				GetComponent<AudioSource>().clip = complete;
			} else if (CustomerController.isTaskFailed) {
				GetComponent<AudioSource>().clip = faild;
			}
			GetComponent<AudioSource> ().Play ();
		}
	}

	private void stopSound(){
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Stop ();
		}
	}

    //Animation Function End---------------------------
}
