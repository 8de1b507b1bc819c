using UnityEngine;

/// <summary>
/// Empty component with no Start or Update work; ad setup happens in bannerInitialization instead.
/// </summary>
public class AdsInitialization : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
