/*
 * On a mouse click, plays the audio source on the object named "Btn" and shows only the bar at
 * index value − 1, hiding the other three.
 */
using UnityEngine;

public class ClickScript : MonoBehaviour {
	public int value;
	public GameObject[] BarObject = new GameObject[4];

	public void OnMouseDown () {
		GameObject.Find ("Btn").GetComponent<AudioSource>().Play ();
		// A value outside 1–4 still plays the sound but leaves every bar as it was.
		if (value == 1) {
			BarObject[0].SetActive(true);
			BarObject[1].SetActive(false);
			BarObject[2].SetActive(false);
			BarObject[3].SetActive(false);
		} else if (value == 2) {
			BarObject[0].SetActive (false);
			BarObject[1].SetActive(true);
			BarObject[2].SetActive(false);
			BarObject[3].SetActive(false);
		} else if (value == 3) {
			BarObject[0].SetActive (false);
			BarObject[1].SetActive(false);
			BarObject[2].SetActive(true);
			BarObject[3].SetActive(false);
		} else if (value == 4) {
			BarObject[0].SetActive (false);
			BarObject[1].SetActive(false);
			BarObject[2].SetActive(false);
			BarObject[3].SetActive(true);
		}
	}
}
