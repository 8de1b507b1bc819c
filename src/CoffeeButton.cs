/*
 * First coffee step. A click is accepted while task taskNo is unset and the customer has not
 * failed. It calls Utility.SoundPollInitCall, enables nextItem's collider, starts nextItem's "on"
 * animation, clears this button's own "on" flag, and marks the task so later clicks are ignored.
 */
using UnityEngine;

public class CoffeeButton : MonoBehaviour {

	public GameObject nextItem;
	public int taskNo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) ) {

			if (!CoffeeTaskController.task [taskNo] && !CustomerController.isTaskFailed) {

				Utility.SoundPollInitCall ();

				nextItem.GetComponent<Collider2D>().enabled = true;
				nextItem.GetComponent<Animator>().SetBool ("on", true);
				nextItem.GetComponent<Collider2D>().enabled = true;

				GetComponent<Animator>().SetBool("on", false);

				CoffeeTaskController.task[taskNo] = true;
			}

		}


	}
}
