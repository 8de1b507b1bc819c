/*
 * Magic stick mode: a click enables painting and starts NextColor once per second, which
 * highlights this button and cycles paintColorSelected from 1 to 8. Update cancels the cycle once
 * any code clears AppController.isMagicStick.
 */
using UnityEngine;

public class magicStick : MonoBehaviour
{
	public GameObject color;
	public GameObject [] otherColors;

	void Start ()
	{
		
	}

	void Update ()
	{
		if(AppController.isMagicStick==false)
		{
			CancelInvoke ("NextColor");

		}
	}

	public void magicFunction()
	{
		ShowParticles.ClickCall (transform.position);
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Play ();
		}
		AppController.isReadyToPaint = true;
		color.SetActive (true);
		AppController.isMagicStick = true;
		// The first call runs at once, then one call follows every second.
		InvokeRepeating ("NextColor", 0, 1);
	}

	void NextColor()
	{

		for (int i = 0; i < otherColors.Length; i++) {

			otherColors [i].transform.localScale = new Vector3 (0.8f, 1f, 1f);
		}
		gameObject.transform.localScale = new Vector3 (1f, 1.2f, 1f);

		if (AppController.isMagicStick) {
			// Wraps past 8 back to 1: for example, 7 becomes 8, then 8 becomes 1.
			if (AppController.paintColorSelected<8) {
				AppController.paintColorSelected++;

			} 
			else {
				AppController.paintColorSelected = 1;
			}
		}


	}
}
