/*
 * Clicking selects the main gem: it sets isMainGemSelected, shows the background, sets Animator
 * parameters and swaps scrollers. It then slides mainGem from its starting local position to
 * finalPos. When the slide ends, it hands the start position to tickBtnScript.finalPosition so the
 * tick button can slide the gem back, and it replaces bar1 with bar2.
 */
using UnityEngine;

public class enablesBar : MonoBehaviour
{
    public GameObject bar1;
	public GameObject bar2;
	public GameObject mainGem;
	public GameObject mainGemBg;

	bool isSliding;
	public Vector3 finalPos;
	Vector3 initPos;
	float timer;

	void Start ()
	{
		// Captured once in Start, so every slide begins from the gem's original local position.
		initPos = mainGem.transform.localPosition;
	}

	void Update ()
	{
		
		if (Utility.isClicked_2D (GetComponent<Collider2D> ()))
		{
			SelectMainGem ();
			GetComponent<EnableScroller> ().scrollerEnabler ();
		}

		if (isSliding) 
		{
			if(timer<=1.0f)
			{
				mainGem.transform.localPosition= Vector3.Lerp (initPos, finalPos,timer);
			}
			// The step is 0.05 per frame, not per second, so the slide takes about 20 frames
			// whatever the frame rate.
			timer = timer + 0.05f;
			Debug.Log (timer);
			Debug.Log (isSliding);
			// The final snap to finalPos covers the frame where timer passes 1, and the reset lets
			// a later click slide again.
			if(timer>1)
			{
				mainGem.transform.localPosition= finalPos;
				tickBtnScript.finalPosition = initPos;
				bar1.SetActive (false);
				bar2.SetActive (true);
				timer = 0;
				isSliding = false;
			
			}


		}
		
	}
	void SelectMainGem()
	{
		
		AppController.isMainGemSelected = true;
		mainGemBg.SetActive (true);
		isSliding = true;
		mainGem.GetComponent<Animator> ().SetInteger("active", 1);
		mainGem.GetComponent<Animator> ().SetInteger("size", 1);

	}
	void fun2()
	{
		Debug.Log ("abc");
		isSliding = false;
		timer = 0;
	
	}
}
