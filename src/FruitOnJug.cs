/*
 * Drag step of the milkshake order. Clicking the fruit, while task taskNo is unset and the
 * customer has not failed, shows the jug fruit, hides the hint, raises the sorting order and makes
 * the fruit follow the touch. If the fruit overlaps the jug fruit's collider, that object plays
 * its "on" trigger, this sprite is hidden, the task is marked complete and hint2 appears.
 * Releasing before that hides the jug fruit and restores the hint. Either way the fruit then
 * slides back to its starting local position.
 */
using UnityEngine;

public class FruitOnJug : MonoBehaviour {

	bool detected = false;
	Vector3 initialPosition;
	Vector3 touchEndPosition;
	Vector2 offset;
	bool isTouchEnd;
	float timeTaken;

	public GameObject jugFruit;
	public int taskNo;
	public int upLayer;
	int defaultLayer;
	public float speed = 0.1f;
	public GameObject hint;
	public GameObject hint2;

	// Use this for initialization

	void Awake () {
	
		// The local position captured here is the target of every slide-back.
		initialPosition  = gameObject.transform.localPosition;
		defaultLayer = GetComponent<SpriteRenderer> ().sortingOrder;
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {

			if(!MilkShakeTaskController.isTaskComplete[taskNo] && !CustomerController.isTaskFailed){

				jugFruit.SetActive(true);
				hint.SetActive (false);
				GetComponent<SpriteRenderer> ().sortingOrder = upLayer;

				Utility.SoundPollInitCall();
				detected = true;
			}
		}

		if (detected) {

			// offset is never assigned in this class and stays zero, so the fruit's centre sits
			// exactly on the touch point.
			gameObject.transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, 
			                                             Utility.getPositionVector2().y + offset.y, 
			                                             transform.position.z);
			
			if (gameObject.GetComponent<Collider2D>().bounds.Intersects (jugFruit.GetComponent<Collider2D>().bounds)) {

				jugFruit.GetComponent<Animator>().SetTrigger("on");
				gameObject.GetComponent<SpriteRenderer>().enabled = false;

				touchEndPosition = transform.localPosition;

				MilkShakeTaskController.isTaskComplete[taskNo] = true;
				hint2.SetActive (true);
				isTouchEnd = true;
				detected = false;

			}
		}

		// Both Ended and Canceled count as a release.
		if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended || Utility.getTouched_Phase2D (0) == TouchPhase.Canceled) {

			if ( detected){

				touchEndPosition = transform.localPosition;
				jugFruit.SetActive(false);
				hint.SetActive (true);
				isTouchEnd = true;

				detected = false;
			}
		}

		if (isTouchEnd) {
			
			// With speed 0.1, the lerp factor steps 0, 0.1, 0.2 … over about ten frames. Then the
			// fruit snaps to initialPosition, its layer is restored and the timer resets to 0 for
			// the next drag.
			if (timeTaken <= 1) {

				gameObject.transform.localPosition = Vector3.Lerp (touchEndPosition, initialPosition, timeTaken);

			}
			
			timeTaken += speed;

			if(timeTaken > 1){

				GetComponent<SpriteRenderer> ().sortingOrder = defaultLayer;
				gameObject.transform.localPosition = initialPosition;
				timeTaken = 0;
				isTouchEnd = false;
			}
		
		}
	}
}
