/*
 * Controls one milkshake task window and shares step flags with drag scripts such as MilkOnJug
 * through the static isTaskComplete array. The flags are cleared each time the window is enabled,
 * and while the customer's task is marked failed, the parent animator's "on" trigger is set every
 * frame. Animation events show the timer and first hint, and at the end they clear isTaskOpen and
 * destroy the window so that another task can be opened.
 */
using UnityEngine;

public class MilkShakeTaskController : MonoBehaviour
{

    public static bool[] isTaskComplete = new bool[3];

    public static int selectedFruit;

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
    }

    // Update is called once per frame
    void Update()
    {
		if(CustomerController.isTaskFailed){
			parent.GetComponent<Animator> ().SetTrigger ("on");
		}
    }

	void Start () {
		
	}

    //Animation Function Start-------------------------

    private void atInEnd()
    {
        timer.SetActive(true);
        hint1.SetActive(true);
    }

    private void atAnimEnd()
    {
        CustomerController.isTaskOpen = false;
        Destroy(gameObject);
    }

    //----------------

    private void playSound()
    {
        if (AppController.isSound)
        {
            // When neither flag is set, the clip already on the AudioSource plays.
            if (CustomerController.isTaskComplete)
            {
                GetComponent<AudioSource>().clip = complete;
            }
            else if (CustomerController.isTaskFailed)
            {
                GetComponent<AudioSource>().clip = faild;
            }
            GetComponent<AudioSource>().Play();
        }
    }

    private void stopSound()
    {
        if (AppController.isSound)
        {
            GetComponent<AudioSource>().Stop();
        }
    }

    //Animation Function End---------------------------
}
