using UnityEngine;

/// <summary>
/// Holds no behaviour; it only marks an object.
/// </summary>
public class lightsShow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
