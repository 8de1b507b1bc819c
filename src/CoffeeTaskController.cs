/*
 * Owns the shared step flags for a coffee order and drives the order panel's entry and exit.
 */
using UnityEngine;

public class CoffeeTaskController : MonoBehaviour {
	
	/// <summary>
	/// Four step flags read and set by CoffeeButton, CoffeeJar and Milk. They are static, so they
	/// outlive this object and are reset at 372 on every enable.
	/// </summary>
	public static bool[] task = new bool[4];
	
	public GameObject firstTask;
	public GameObject timer;
	public GameObject parent;
	public AudioClip complete;
	public AudioClip faild;
	
	void OnEnable () {

		for (int i =0; i<task.Length;i++) {
			task[i] = false;
		}
	}
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// The parent's "on" trigger is set again on every frame for as long as the customer's task
		// stays failed.
		if (CustomerController.isTaskFailed) {

			parent.GetComponent<Animator>().SetTrigger ("on");

		}

	}

	void atInEnd () {

		timer.SetActive (true);
		firstTask.GetComponent<Animator> ().SetBool ("on", true);

	}

	/// <summary>
	/// Clearing isTaskOpen lets CustomerController's Update react to the outcome; the panel is then
	/// destroyed.
	/// </summary>
	void atOutEnd () {

		CustomerController.isTaskOpen = false;
		Destroy (this.gameObject);
	}

	void playSound(){

		if (AppController.isSound) {

			// Picks the success clip, else the failure clip; if neither flag is set, the source
			// plays whatever clip it already holds.
			if(CustomerController.isTaskComplete){

				this.GetComponent<AudioSource>().clip = complete;
			}else if(CustomerController.isTaskFailed){

				this.GetComponent<AudioSource>().clip = faild;
			}

			GetComponent<AudioSource> ().Play ();

		}
	}
	
	void stopSound(){
		
		if (AppController.isSound) {

			this.GetComponent<AudioSource>().Stop ();

		}

	}

}
