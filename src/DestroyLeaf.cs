/*
 * Mouse-dragged object that plays its AudioSource while held and follows the pointer at z 0. On
 * release it stops the sound, snaps back to its start and enables hairDrayer's collider.
 */
using UnityEngine;

public class DestroyLeaf : MonoBehaviour {
	Vector3 initialPos;
	public GameObject hairDrayer;
	// Use this for initialization
	void Start () {
		initialPos = transform.position;
	}
	void OnMouseDrag () {
		Vector3 position = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		position.z = 0;
		transform.position = position; 
		
	}
	void OnMouseUp()
	{
		transform.position = initialPos;
		hairDrayer.GetComponent<Collider2D> ().enabled = true;
		GetComponent<AudioSource> ().Stop ();
	}
	void OnMouseDown()
	{
		GetComponent<AudioSource> ().Play ();
	}
}
