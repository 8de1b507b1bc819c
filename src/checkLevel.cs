/*
 * Enables child buttons 0 through the saved levels value and hides each one's first child. With
 * levels at 0, only the first button is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class checkLevel : MonoBehaviour {
	// Use this for initialization
	void Start () {
		for (int i = 0; i <= PlayerPrefs.GetInt ("levels"); i++) {
			gameObject.transform.GetChild (i).gameObject.GetComponent<Button> ().interactable = true;
			gameObject.transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
		}
	}
}
