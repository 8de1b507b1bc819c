using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Loads by scene name "2", not by build index 2.
	/// </summary>
	public void GoToLevelSelection()
	{
		SceneManager.LoadScene ("2");
	}
}
