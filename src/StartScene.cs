/*
 * A click on this object's collider switches screens by activating nextObj and deactivating
 * thisObj.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartScene : MonoBehaviour
{
	public GameObject nextObj;
	public GameObject thisObj;

	void Start ()
	{
		
	}

	void Update ()
	{
		if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
			nextObj.SetActive(true);
			thisObj.SetActive(false);
		}
		
	}
}
