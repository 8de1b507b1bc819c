/*
 * Drag-and-place like the bread item, with two differences: any drag sets the static isDrayer
 * flag, and placing on OtherObject also enables Order's collider.
 */
using UnityEngine;

public class BurgerItemsDragg : MonoBehaviour {
	bool detected, goToInitial=true;
	Vector2 offset;
	Vector3 initialPosition;
	float animTime;
	public float x=1f, y=1f;
	Vector3 initialScale;
	public GameObject OtherObject;
	bool isDone;
	public static int counter;
	public GameObject itSelfItem;
	public GameObject OffObjects;
	public static int levelNumber;
	public GameObject Hint;
	Animator anim;
	public GameObject Order;
	public static bool isDrayer;

	// Use this for initialization
	void Awake () {
		initialPosition = transform.position;
		initialScale = transform.localScale;
		isDone = false;
		goToInitial = true;
		Hint.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.5f);
		Hint.SetActive (false);
		counter = 0;
	
	}

	// Update is called once per frame
	void Update () {
		if(!AppController.isDialogue && Utility.isClicked_2D (GetComponent<Collider2D> ()))
		{
			Hint.SetActive (true);
			animTime = 0f;
			offset.x = transform.position.x - Utility.getPositionVector2 ().x;
			offset.y = transform.position.y - Utility.getPositionVector2 ().y;
			detected = true;
		}
		if(detected)
		{
			transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
			// isDrayer is static and set on every dragged frame. CheckingBools and LoadPhotoScene
			// treat it as one of four level-clear conditions, and this class never clears it.
			isDrayer = true;
			Debug.Log ("Drayer");
			if (GetComponent<Collider2D> ().bounds.Intersects (OtherObject.GetComponent<Collider2D> ().bounds)) 
			{
				itSelfItem.GetComponent<Collider2D>().enabled = false;
				Hint.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
				itSelfItem.SetActive (false);
				OffObjects.SetActive (true);
				Hint.SetActive (false);
				// Order's collider is switched on here when the item is placed.
				Order.GetComponent<Collider2D> ().enabled = true;
			}
		}
		if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended || Utility.getTouched_Phase2D (0) == TouchPhase.Canceled) {
			detected = false;
			transform.localScale = initialScale;
			Hint.SetActive (false);
		}
		// goToInitial is never cleared in this class, so a placed item still eases back to its
		// start once the touch ends. t gains 0.05 per frame and reaches 1 after about 20 frames.
		if(Utility.isTouched() == false && animTime <1f && goToInitial)
		{
			animTime += 0.05f;
			transform.position = new Vector3 (Mathf.Lerp (transform.position.x, initialPosition.x, animTime),Mathf.Lerp (transform.position.y, initialPosition.y, animTime), transform.position.z);
		}
	}
}
