/*
 * Lets the player drag this object by touch and drop it onto OtherObject. Grabbing shows a
 * half-transparent Hint. Overlapping OtherObject's collider completes the step: it plays an
 * animation and a sound, hides itself and enables OffObjects. After a touch ends without a drop,
 * the object eases back to where it started.
 */
using UnityEngine;
public class DragCup : MonoBehaviour {
	private bool detected = false;
	private Vector2 offset;
	private Vector3 initialPosition;
	private float animTime;
	private Vector3 initialScale;
	public GameObject OtherObject;
	private bool isDone;
	public GameObject itSelfItem;
	public GameObject OffObjects;
	public GameObject Hint;
	public GameObject hand;
	public GameObject animation;
	public float x=1, y=1;
	private bool goToInitial=true;
	// Use this for initialization
	void Awake(){
		initialPosition = transform.position;
		initialScale = transform.localScale;
		isDone = false;
		goToInitial = true;
		// The hint starts at half opacity and appears only while dragging; it turns fully opaque
		// on a successful drop.
		Hint.GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,0.5f);
		Hint.SetActive (false);
	}
	void Start () {
	
	}
	// Update is called once per frame
	void Update () 
	{
		if (!AppController.isDialogue)
		{
			if ( Utility.isClicked_2D  (GetComponent<Collider2D>())) 
			{
				Hint.SetActive (true);
				hand.SetActive (false);
				animTime = 0;
				// Keeping the offset from the touch point stops the object from jumping to centre
				// itself under the finger.
				offset = new Vector2 (transform.position.x - Utility.getPositionVector2 ().x, transform.position.y - Utility.getPositionVector2 ().y);
				detected = true;

			}
		}

			if (detected) {
				transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);
				if (GetComponent<Collider2D> ().bounds.Intersects (OtherObject.GetComponent<Collider2D> ().bounds))
				{
					animation.SetActive (true);
					Debug.Log ("ghf");
					Hint.GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1f);
					// Clearing goToInitial stops the return easing below, so a dropped object
					// stays where it was dropped.
					goToInitial = false;
					isDone = true;
					itSelfItem.SetActive (false);
					OffObjects.SetActive (true);
					GetComponent<AudioSource> ().Play ();
					Hint.SetActive (false);
				}



			}


			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended || Utility.getTouched_Phase2D (0) == TouchPhase.Canceled) {
				detected = false;
				transform.localScale = initialScale;
				Hint.SetActive (false);
			}
			if (!Utility.isTouched () && animTime < 1 && goToInitial) {
				// The lerp fraction grows by 0.05 per frame and reaches 1 after 20 frames; each
				// step moves 5%, then 10%, and so on of the remaining gap.
				animTime += .05f;

				transform.position = new Vector3 (Mathf.Lerp (transform.position.x, initialPosition.x, animTime), Mathf.Lerp (transform.position.y, initialPosition.y, animTime), transform.position.z);	

			}
	}
}
