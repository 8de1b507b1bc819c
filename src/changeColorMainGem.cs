/*
 * A UI swatch whose image follows the selected main gem shape; ChangeColor copies that image onto
 * mainGem's sprite, with particles and sound if enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeColorMainGem : MonoBehaviour
{

	public GameObject mainGem;
	public Sprite[] allDesigns;


	void Start ()
	{
		GetComponent<Image> ().sprite = allDesigns[AppController.mainGemShapeSelected];
	}

	void Update ()
	{
		
	}


	public void ChangeColor ()
	{
		ShowParticles.ClickCall (transform.position);
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Play ();
		}
		mainGem.GetComponent<SpriteRenderer>().sprite= GetComponent<Image> ().sprite;
	}

	public void ChangeImage ()
	{
		// changeItemColor calls this after it updates mainGemShapeSelected, so the swatch switches
		// to the design for the new shape.
		gameObject.GetComponent<Image> ().sprite = allDesigns [AppController.mainGemShapeSelected];
	}
}
