using UnityEngine;

public class btn_xray : MonoBehaviour {
	public GameObject MiniGame;
	public static bool isXray;
	// Use this for initialization
	void Start () {
		isXray = false;
	}


	// Update is called once per frame
	void Update () {
		// Blocked while an x-ray is open or a drag task runs. In this class only Start clears
		// isXray.
		if(!isXray && !ItemHandler.IsAnyWorkContinue)
		if(Utility.isClicked_2D(this.GetComponent<Collider2D>()))
		{
			if(AppController.isSound)
			GetComponent<AudioSource> ().Play ();
	
			isXray = true;
			MiniGame.SetActive(true);
		}
		
	}
}
