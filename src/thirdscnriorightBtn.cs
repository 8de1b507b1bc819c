/*
 * Plays its AudioSource when clicked, through both Utility.isClicked_2D and OnMouseDown, and
 * records the click in the private static RightClick.
 */
using UnityEngine;

public class thirdscnriorightBtn : MonoBehaviour
{
	static bool RightClick;

	void Start ()
	{
		
	}

	void Update ()
	{
		if (Utility.isClicked_2D (GetComponent<Collider2D> ()))
		{
			gameObject.GetComponent<AudioSource> ().Play ();
			RightClick = true;
		}
	}

	void OnMouseDown ()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
	}
}
