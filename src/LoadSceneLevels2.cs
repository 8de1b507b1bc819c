using UnityEngine;
using UnityEngine.SceneManagement;
public class LoadSceneLevels2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Tapping this collider loads build index 0.
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			SceneManager.LoadScene (0);
		}
	}
}
