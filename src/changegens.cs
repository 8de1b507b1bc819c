/*
 * On click, copies this button's image onto the SpriteRenderer of every object in assistantGem,
 * with particles and sound if enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class changegens : MonoBehaviour
{
	public GameObject[] assistantGem;

	void Start ()
	{
		
	}

	void Update ()
	{
		
	}

	public void ChangeGem()
	{
		ShowParticles.ClickCall (transform.position);
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Play ();
		}
		for(int i=0;i<assistantGem.Length;i++)
		{
			assistantGem [i].GetComponent<SpriteRenderer> ().sprite = GetComponent<Image> ().sprite;
		}
	}
}
