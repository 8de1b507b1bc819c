using UnityEngine;

public class GoHome : MonoBehaviour {

	public Color myColor;
	public int sceneNo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			// Leaving is blocked while an order is open; loads scene index 12.
			if(!CustomerController.isTaskOpen)
				Application.LoadLevel(12);
		}
	}
}
