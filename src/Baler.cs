/*
 * Runs a two-click step of a pizza task. The first valid click hides hint1 and fires trigger "on",
 * and the second fires "on2". Each click sets the shared PizzaTaskController.isAnimOn lock, which
 * blocks further clicks until atAnimEnd or atAnim2End clears it. atAnim2End also marks task taskNO
 * complete, shows hint2 and disables the collider.
 */
using UnityEngine;

public class Baler : MonoBehaviour {

	/// <summary>
	/// Click stage: 0 before any click, 1 after the first, 2 after the second. At stage 2 further
	/// clicks match neither branch.
	/// </summary>
	int count;
	public int taskNO;
	public GameObject hint1;
	public GameObject hint2;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			// Clicks are ignored while an animation holds the lock, after the task is done, or
			// once the customer has failed.
			if (!PizzaTaskController.isTaskComplete[taskNO] && !PizzaTaskController.isAnimOn && !CustomerController.isTaskFailed) {
				if(count == 0){
					hint1.SetActive(false);
					this.GetComponent<Animator> ().SetTrigger ("on");
					PizzaTaskController.isAnimOn = true;
					count = 1;
				}else if (count == 1){
					this.GetComponent<Animator> ().SetTrigger ("on2");
					PizzaTaskController.isAnimOn = true;
					count = 2;
				}
			}
		}
	}

	void atAnimEnd(){
		PizzaTaskController.isAnimOn = false;
	}

	void atAnim2End(){

		PizzaTaskController.isAnimOn = false;
		// Disabling the collider at 45 stops isClicked_2D from firing for this object again.
		PizzaTaskController.isTaskComplete[taskNO] = true;
		hint2.SetActive (true);
		GetComponent<Collider2D> ().enabled = false;
	}

	void playSound(){
		if (AppController.isSound) {
			this.GetComponent<AudioSource> ().Play ();
		}
	}
	
	void stopSound(){
		if (AppController.isSound) {
			this.GetComponent<AudioSource> ().Stop ();
		}
	}
}
