/*
 * A draggable item. Touching its collider while no dialogue is open picks it up and shows Hint. It
 * then follows the pointer, and reaching OtherObject's collider places it by hiding itSelfItem and
 * showing OffObjects. On release it eases back to its start unless it was placed.
 */
using UnityEngine;

public class BreadDownDrag : MonoBehaviour {
	bool detected, goToInitial=true;
	Vector2 offset;
	Vector3 initialPosition;
	float animTime;
	public float x=1f, y=1f;
	Vector3 initialScale;
	public GameObject OtherObject;
	bool isDone;
	public GameObject itSelfItem;
	public GameObject OffObjects;
	public static int levelNumber;
	public GameObject Hint;
	Animator anim;
	public GameObject Order;

	// Use this for initialization
	void Awake () {
		initialPosition = transform.position;
		initialScale = transform.localScale;
		isDone = false;
		goToInitial = true;
		// Hint starts half transparent, and placement turns it fully opaque.
		Hint.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.5f);
		Hint.SetActive (false);

	}
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(!AppController.isDialogue && Utility.isClicked_2D (GetComponent<Collider2D> ()))
		{
			Hint.SetActive (true);
			animTime = 0f;
			// The offset keeps the grab point under the finger instead of snapping the item's
			// centre to it.
			offset.x = transform.position.x - Utility.getPositionVector2 ().x;
			offset.y = transform.position.y - Utility.getPositionVector2 ().y;
			detected = true;
		}
		if(detected)
		{
			transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
			if (GetComponent<Collider2D> ().bounds.Intersects (OtherObject.GetComponent<Collider2D> ().bounds)) {
				Debug.Log ("ghf");
				itSelfItem.GetComponent<Collider2D>().enabled = false;
				Hint.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
				// Clearing goToInitial stops the return easing below from pulling a placed item
				// back.
				goToInitial = false;
				isDone = true;
				itSelfItem.SetActive (false);
				OffObjects.SetActive (true);
				Hint.SetActive (false);
			}
		}
		if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended || Utility.getTouched_Phase2D (0) == TouchPhase.Canceled) {
			detected = false;
			transform.localScale = initialScale;
			Hint.SetActive (false);
		}
		if(Utility.isTouched() == false && animTime <1f && goToInitial)
		{
			// t rises by 0.05 per frame and Lerp starts from the current position, so frame one
			// closes 5% of the gap and frame two 10% of the rest; near frame 20 t reaches 1 and
			// the item lands on its start.
			animTime += 0.05f;
			transform.position = new Vector3 (Mathf.Lerp (transform.position.x, initialPosition.x, animTime),Mathf.Lerp (transform.position.y, initialPosition.y, animTime), transform.position.z);
		}

	}
}
