/*
 * A tick button with two modes, chosen by AppController.isMainGemSelected. While the main gem is
 * selected, a click hides the gem scroller, sets Animator parameters, shows MainJewleryScroller
 * and slides mainGem from the local origin to finalPosition. Otherwise a click reparents crown
 * under the persistent ForCheck object, plays a celebration, sets AppController flags for each
 * item type this button is marked with, and switches to talrorelScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class tickBtnScript : MonoBehaviour {
    
	
	public GameObject mainGemScroller;
	public GameObject mainItem;
	public GameObject bar1;
	public GameObject mainGem;
	public GameObject MainJewleryScroller;
	public GameObject talrorelScene;
	public GameObject mainGemBg;
	public GameObject crown;
    public bool iscrown;
    public bool ishairpin;
    public bool isbracelet;
    public bool ismoibile;
    public bool isearing;
    public bool isNeclace;
    bool isSliding;
	Vector3 finalPos;
	Vector3 initPos;
	float timer;

	/// <summary>
	/// enablesBar stores mainGem's original local position here when its slide ends. It is read
	/// only when a click finds the main gem selected.
	/// </summary>
	public static Vector3 finalPosition;
	public GameObject homeBtn;


	void Start ()
	{
		
	}
	
	void Update ()
	{
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			
			// In either mode, a click hides mainItem's first child if it has one.
			if (mainItem.transform.childCount > 0) {
				mainItem.transform.GetChild (0).gameObject.SetActive (false);
			}
		
			if(AppController.isMainGemSelected)
			{
				finalPos = finalPosition;
				initPos = new Vector3(0,0,0);
				bar1.SetActive (false);
				isSliding = true;
                mainGemScroller.SetActive(false);
                // HideMainGemBg deactivates mainGemBg one second after its Animator receives
                // active 2.
                Invoke ("HideMainGemBg", 1f);
			    mainGemBg.GetComponent<Animator> ().SetInteger ("active", 2);
				mainGem.GetComponent<Animator> ().SetInteger ("size", 2);


				MainJewleryScroller.SetActive (true);
				// Clearing the flag sends the next click to the finishing branch below.
				AppController.isMainGemSelected = false;


			}
			else
			{
				// Reparenting under ForCheck's DontDestroyOnLoad object keeps the crown across
				// scene loads; ForCheck.Start must have run first.
				ForCheck.mainObject (crown);
				Debug.Log ("Kiro bro");
				ShowParticles.Celebration ();
			
				// The flags are checked separately, so a button marked with several item types
				// sets each of them.
				if(iscrown)
				{
					
					AppController.iscrown = true;
				}
                if (isearing)
                {
                    AppController.isEaring = true;
                }
                if (isbracelet)
                {
                    AppController.isbraslate = true;
                }
                if (isNeclace)
                {
                    AppController.isneklace = true;
                }
				if(ismoibile)
				{
					AppController.isMobile = true;
				}
				if(ishairpin)
				{
					AppController.isHairPin = true;
				}
				talrorelScene.SetActive (true);
                homeBtn.SetActive(false);
                gameObject.SetActive (false);
            }

		}
		
		if (isSliding) 
		{
			if(timer<=1.0f)
			{
				mainGem.transform.localPosition= Vector3.Lerp (initPos, finalPos,timer);
				Debug.Log ("finsl"+finalPos);
				Debug.Log ("initial"+initPos);
			}
			// Uses the same per-frame 0.05 step as enablesBar, so the return slide also takes
			// about 20 frames.
			timer = timer + 0.05f;
			if(timer>1)
			{
				mainGem.transform.localPosition= finalPos;
				timer = 0;
				isSliding = false;

			}


		}
		
	}
	void HideMainGemBg()
	{
		mainGemBg.SetActive (false);



	}
}
