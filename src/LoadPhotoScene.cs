/*
 * Once the same four static flags that CheckingBools tests are all true, shows NextBtn 5 seconds
 * later. On click it loads scene 2, may raise the saved levels value, and calls
 * Utility.GameLoopEndAds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadPhotoScene : MonoBehaviour {
	public GameObject NextBtn;

	void Update () {

		if (DragSafi.isSoap && showerDrag.isShower && Destroying.isBlue && BurgerItemsDragg.isDrayer) {
			StartCoroutine (Wait ());
		}

	}
	IEnumerator Wait()
	{
		yield return new WaitForSeconds (5f);
		NextBtn.SetActive (true);
	}

	public void OnMouseDown ()
	{
		SceneManager.LoadScene (2);
		// levels only moves from 0 to 1 here, and checkLevel then enables buttons 0 and 1.
		if (PlayerPrefs.GetInt ("levels") == 0) {
			PlayerPrefs.SetInt ("levels", PlayerPrefs.GetInt ("levels") + 1);
			print("Hello");
		} else {
			print("Hello2");
		}
		Utility.GameLoopEndAds ();
	}

}
