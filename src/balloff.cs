/*
 * Public balls deactivates the ball object and disables its SpriteRenderer.
 */
using UnityEngine;

public class balloff : MonoBehaviour {
	public GameObject ball;
	// Use this for initialization
	void Start () {
		
	}
	public void balls()
	{
		ball.SetActive (false);
		ball.GetComponent<SpriteRenderer> ().enabled = false;
	}
}
