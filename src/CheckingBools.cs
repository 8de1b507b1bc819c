/*
 * Each frame checks four static flags set by other scripts, and once all are true it shows NextBtn
 * after a 5 second wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CheckingBools : MonoBehaviour {

	public GameObject NextBtn;
	// Update is called once per frame
	void Update () {

		if (DragSafi.isSoap && showerDrag.isShower && Destroying.isBlue && BurgerItemsDragg.isDrayer) {
			Debug.Log ("Level Is Cleared");
			StartCoroutine (Wait ());
		}
		
	}
	IEnumerator Wait()
	{
		yield return new WaitForSeconds (5f);
		NextBtn.SetActive (true);
	}
}
