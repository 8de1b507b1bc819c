/*
 * Clicking it clears the shared busy flag and hides dialog.
 */
using UnityEngine;

public class btnCross : MonoBehaviour {
	public GameObject dialog;

	void OnEnable () {
	}
	void Update(){
		if(Utility.isClicked_2D(GetComponent<Collider2D>())){
			ItemHandler.IsAnyWorkContinue = false;
			dialog.SetActive(false);
		}
	}
}
