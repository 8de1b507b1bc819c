/*
 * Tapping this object's box collider hides it and adds one to a static counter shared by every
 * TapDestroy. When the count reaches 3, Win and btn are shown.
 */
using UnityEngine;

public class TapDestroy : MonoBehaviour {

	public GameObject Tap;
	public GameObject tap1;
	public GameObject tap2;
	public static float counter;
	public GameObject Win;
	public GameObject btn;

    void Start () {
		// Each instance's Start resets the shared counter to 0.
		counter = 0;
    }
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<BoxCollider2D> ()) == true) {
			gameObject.SetActive (false);
			if (counter <= 3) {
				counter += 1;
				Debug.Log (counter);
			
				if (counter == 3) {
					Debug.Log ("kuch b");
					Win.SetActive (true);
					btn.SetActive (true);
				}
			}
		}
		
	}
	public void GoToLevelSelection()
	{
		// GoToLevelSelection loads build index 2.
		Application.LoadLevel (2);
	}
}
