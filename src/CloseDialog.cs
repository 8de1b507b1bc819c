/*
 * Keeps AppController.isDialogue true exactly while this object is enabled.
 */
using UnityEngine;

public class CloseDialog : MonoBehaviour {

	void OnEnable() {
		AppController.isDialogue = true;
	}

	void OnDisable(){
		AppController.isDialogue = false;
	}
}
