using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Empty component kept as a placeholder on the level selection object.
/// </summary>
public class LevelSelectionScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


}
