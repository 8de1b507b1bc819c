/*
 * Each frame, a click on this object's 2D collider jumps straight to the fifth scene by showing it
 * and hiding the other four scenes, the pony and the next button.
 */
using UnityEngine;

public class DirectLevelLoad : MonoBehaviour {

	public GameObject fifthScene,firstScene,secondScene,thirdScene,fourthScene,pony,nextBtn;
	// Update is called once per frame
	void Update () 
	{
			if(Utility.isClicked_2D (GetComponent<Collider2D>())) 
			{
			fifthScene.SetActive (true);
			firstScene.SetActive (false);
			secondScene.SetActive (false);
			thirdScene.SetActive (false);
			fourthScene.SetActive (false);

			pony.SetActive (false);
			nextBtn.SetActive (false);

			}
	}
}
