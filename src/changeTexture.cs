/*
 * On click, copies this button's image onto maskApply, has maskapplying rebuild its masked sprite
 * from it, and then shows maskApply.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeTexture : MonoBehaviour
{
	public GameObject maskApply;

	void Start ()
	{
		
	}

	void Update ()
	{
		
	}

	public void ChangeTexture()
	{
		ShowParticles.ClickCall (transform.position);
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Play ();
		}
		// This must happen before CreateDummySprite, which reads the texture from this
		// SpriteRenderer.
		maskApply.GetComponent<SpriteRenderer>().sprite = GetComponent<Image> ().sprite;
		maskApply.GetComponent<maskapplying> ().CreateDummySprite ();
		maskApply.SetActive (true);
	}
}
