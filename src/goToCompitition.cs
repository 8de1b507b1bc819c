using UnityEngine;

public class goToCompitition : MonoBehaviour {
	public bool isLooping;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Loads build scene 12 on the first Update after this object becomes active.
		Application.LoadLevel(12);
	}
}
