/*
 * Coffee jar step. A click is accepted only after coffee task 0 is done, while its own task is
 * unset and the customer has not failed. The click clears this animator's "on" flag and marks task
 * taskNo. The hand-off continues in animation callbacks: cupCoffeeOn shows the cup's coffee, and
 * atAnimEnd disables this collider and activates nextItem.
 */
using UnityEngine;

public class CoffeeJar : MonoBehaviour {

	public GameObject nextItem;
	public GameObject cupCoffee;
	public int taskNo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) ) {
		
			if (!CoffeeTaskController.task [taskNo] && CoffeeTaskController.task[0] && !CustomerController.isTaskFailed) {

				GetComponent<Animator>().SetBool("on", false);

				CoffeeTaskController.task[taskNo] = true;
			}
			
		}

	}

	/// <summary>
	/// Enabling nextItem only here keeps the next step unclickable until the jar's animation has
	/// finished.
	/// </summary>
	void atAnimEnd () {

		GetComponent<Collider2D>().enabled = false;
		nextItem.GetComponent<Animator>().SetBool ("on", true);
		nextItem.GetComponent<Collider2D>().enabled = true;

	}

	void cupCoffeeOn () {

		cupCoffee.SetActive (true);
}

	void playSound(){
		if (AppController.isSound)
			this.GetComponent<AudioSource> ().Play ();
	}
	
	void stopSound(){
		if (AppController.isSound)
			this.GetComponent<AudioSource> ().Stop ();
	}

}
