/*
 * Drags this object with the mouse and shows a half-transparent hint while it is held. On release,
 * the object snaps back to its starting position. Overlap with otherCollider is only logged.
 */
using UnityEngine;

public class DragingPhotographyItems : MonoBehaviour {

	Vector3 initialPos;
	public GameObject hint;
	public GameObject otherCollider,offObject;
	// Use this for initialization
	void Start () {
		hint.GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,0.5f);
		hint.SetActive (false);
		initialPos = gameObject.transform.position;
	}


	void OnMouseDrag()
	{
		
		Vector3 vec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Zeroing z keeps the dragged object on the 2D plane instead of at the camera's depth.
		vec.z = 0;
		transform.position = vec;
	}

	void Update()
	{
		if (gameObject.GetComponent<Collider2D>().bounds.Intersects (otherCollider.GetComponent<Collider2D>().bounds)) {
			Debug.Log ("Collision");
		}
	}

	void OnMouseDown()
	{
		
		hint.SetActive (true);
	}

	void OnMouseUp()
	{
		
		gameObject.transform.position = initialPos;
		hint.SetActive (false);
	}
}
