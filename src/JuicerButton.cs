/*
 * Starts the juicer once milkshake tasks 0 and 1 are done, its own task is unset and the customer
 * has not failed. A click shows the cap, triggers the juicer, hides the jug fruit and clears this
 * button's "on" flag. It then marks task taskNo so a second click does nothing.
 */
using UnityEngine;

public class JuicerButton : MonoBehaviour {

	public GameObject juicer;
	public GameObject juicerCap;
	public GameObject jugFruit;
	public int taskNo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
		
			if (!MilkShakeTaskController.isTaskComplete[taskNo] && MilkShakeTaskController.isTaskComplete[0] && MilkShakeTaskController.isTaskComplete[1] && !CustomerController.isTaskFailed) {

				Utility.SoundPollInitCall();

				juicerCap.SetActive(true);
				juicer.GetComponent<Animator>().SetTrigger ("on");
				jugFruit.SetActive (false);

				GetComponent<Animator>().SetBool("on", false);
				MilkShakeTaskController.isTaskComplete[taskNo] = true;

			}

		}

	}
}
