/*
 * Ketchup animation callbacks. ketchUpOn shows the ketchup on the crust. atAnimEnd re-enables the
 * ketchup sprite, shows hint3 and the crust collider, and deactivates this object.
 */
using UnityEngine;

public class KetchUpAnimController : MonoBehaviour {

	public GameObject crustKetchUp;
	public GameObject ketchUp;
	public GameObject crustCollider;
	public GameObject hint3;

	// Use this for initialization
	void Start () {
	
	}
	
	void ketchUpOn () {

		crustKetchUp.SetActive (true);

	}

	void atAnimEnd () {

		ketchUp.GetComponent<SpriteRenderer> ().enabled = true;
		hint3.SetActive (true);
		crustCollider.SetActive (true);
		gameObject.SetActive (false);
	}
}
