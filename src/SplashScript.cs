/*
 * At launch, starts a coroutine that waits 5 seconds, then loads the scene named 1-MainMenu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SplashScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine("Wait");
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds (5f);
		Application.LoadLevel ("1-MainMenu");
	}
}
