/*
 * On click, loads the scene at build index 2 and plays the HomeSound object's audio.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ATLevelSelection : MonoBehaviour {

	void OnMouseDown()
	{
		SceneManager.LoadScene (2);
		GameObject.Find("HomeSound").GetComponent<AudioSource>().Play();
	}
}
