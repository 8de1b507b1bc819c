/*
 * Callbacks for the juicer animation in the milkshake order. atAnimStart stops the cap and
 * jug-shake animators, and glassShakeON shows the juice in the glass. atAnimEnd freezes the timer,
 * calls stopParent on its TimeController, calls ShowParticles.Celebration, records the completed
 * order and triggers the parent's exit. The two sound pairs switch one audio source between the
 * blender and pouring clips.
 */
using UnityEngine;

public class JuicerAnimController : MonoBehaviour {

	public GameObject glassJuice;
	public GameObject cap;
	public GameObject jugShake;
	public GameObject parent;
	public GameObject timer;

	public AudioClip pouring;
	public AudioClip blander;

	// Use this for initialization
	void Start () {
	
	}

	void atAnimEnd () {

		timer.GetComponent<Animator> ().speed = 0;
		timer.GetComponent<TimeController>().stopParent ();

		ShowParticles.Celebration ();

		// Setting isTaskComplete lets CustomerController play the happy reaction. The counter
		// feeds its check that shows home after more than three orders.
		CustomerController.isTaskComplete = true;
		CustomerController.totalTaskComplete++;
		parent.GetComponent<Animator> ().SetTrigger ("on");
	}

	void atAnimStart () {

		cap.GetComponent<Animator> ().enabled = false;
		jugShake.GetComponent<Animator> ().enabled = false;
	}

	void glassShakeON () {

		glassJuice.SetActive (true); 
	}

	void playSound(){
		if (AppController.isSound) {
			this.GetComponent<AudioSource> ().clip = blander;
			GetComponent<AudioSource> ().Play ();
		}
	}
	
	void stopSound(){
		
		if (AppController.isSound)
			this.GetComponent<AudioSource> ().Stop ();
	}

	void playSound2(){
		if (AppController.isSound) {
			this.GetComponent<AudioSource> ().clip = pouring;
			GetComponent<AudioSource> ().Play ();
		}
	}
	
	void stopSound2(){
		
		if (AppController.isSound)
			this.GetComponent<AudioSource> ().Stop ();
	}
}
