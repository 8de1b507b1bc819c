using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class playScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			// Loads by build index, so reordering scenes in the build settings changes the target.
			SceneManager.LoadScene (6);
            
			}


	}
}
