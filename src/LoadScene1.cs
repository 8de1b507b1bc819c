/*
 * Loads the scene named in scenename on a collider click or through the public SwitchScene call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene1 : MonoBehaviour {
	public string scenename;
	void OnMouseDown()
	{
		SceneManager.LoadScene (scenename);
	}
	public void SwitchScene()
	{
		SceneManager.LoadScene (scenename);
	}
}
