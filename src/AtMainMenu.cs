/*
 * On click, loads the scene whose build index is in level, plays HomeSound's audio, then calls
 * Utility.MainMenuAds.
 */
using UnityEngine;

public class AtMainMenu : MonoBehaviour {

	public int level;
	void OnMouseDown()
	{
		Application.LoadLevel (level);
		GameObject.Find("HomeSound").GetComponent<AudioSource>().Play();
		Utility.MainMenuAds ();
	}
}
