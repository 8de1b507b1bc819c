/*
 * Final coffee step. A click is accepted only after coffee task 2, while its own task is unset and
 * the customer has not failed; it clears the "on" flag and marks task taskNo. atAnimEnd then calls
 * ShowParticles.Celebration, freezes the timer, calls stopParent on its TimeController, marks the
 * customer's task complete, counts the order and triggers the parent's exit.
 */
using UnityEngine;

public class Milk : MonoBehaviour {

	public GameObject parent;
	public GameObject timer;
	public int taskNo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			if(!CoffeeTaskController.task[taskNo] && CoffeeTaskController.task[2] && !CustomerController.isTaskFailed){
				
				GetComponent<Animator>().SetBool("on", false);
				CoffeeTaskController.task[taskNo] = true;
			}
		}

	}

	void atAnimEnd () {
		
		ShowParticles.Celebration ();

		timer.GetComponent<Animator> ().speed = 0;
		timer.GetComponent<TimeController>().stopParent ();

		// These two updates let CustomerController play the happy reaction and count toward
		// showing home.
		CustomerController.isTaskComplete = true;
		CustomerController.totalTaskComplete++;
		parent.GetComponent<Animator> ().SetTrigger ("on");
	}
	
	void playSound(){
		if (AppController.isSound) {
			this.GetComponent<AudioSource> ().Play ();
		}
	}
	
	void stopSound(){
		
		if (AppController.isSound)
			this.GetComponent<AudioSource> ().Stop ();
	}

	
}
