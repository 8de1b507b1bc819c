using UnityEngine;

/// <summary>
/// Holds no behaviour; it only marks an object.
/// </summary>
public class girlGeneration : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
