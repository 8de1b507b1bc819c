/*
 * A paint swatch. A click enlarges it, shrinks the other swatches, enables painting with
 * indexNumber as the colour, and turns magic stick mode off.
 */
using UnityEngine;
using UnityEngine.UI;

public class changePaintColor : MonoBehaviour
{
	public int indexNumber;
	public GameObject [] otherColors;
	public GameObject color;

	void Start ()
	{
		
	}

	void Update ()
	{
		

	}

	public void ChangeColor()
	{
		ShowParticles.ClickCall (transform.position);
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Play ();
		}
		for(int i=0;i<otherColors.Length;i++)
		{

			otherColors [i].transform.localScale = new Vector3 (0.8f, 1f, 1f);
		}
		gameObject.transform.localScale = new Vector3 (1f, 1.2f, 1f);
		AppController.isReadyToPaint = true;
		color.SetActive (true);
		AppController.paintColorSelected=indexNumber;
		// Clearing isMagicStick also makes magicStick cancel its colour cycling on its next
		// Update.
		AppController.isMagicStick = false;
	}

}
