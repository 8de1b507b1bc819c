/*
 * Deactivates the assigned close object whenever Clicking is called, hiding that popup.
 */
using UnityEngine;
using UnityEngine.UI;
public class ClosingPopup : MonoBehaviour {
	public GameObject close;
	public void Clicking(){
		close.SetActive (false);
	}
}
