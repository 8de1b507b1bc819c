/*
 * Drags the ketchup bottle onto the crust. A click is accepted once pizza task 0 is done, while
 * task taskNo is unset and the customer has not failed. It activates otherItem, hides the hint,
 * raises the sorting order and makes the bottle follow the touch. If the bottle overlaps
 * otherItem's collider, that object fires "on", the bottle sprite is hidden and the task is marked
 * complete. Releasing first hides otherItem and restores the hint. In both cases the bottle slides
 * back to its start.
 */
using UnityEngine;

public class KetchUpOnCrust : MonoBehaviour {

	bool detected = false;
	Vector3 initialPosition;
	Vector3 touchEndPosition;
	Vector2 offset;
	bool isTouchEnd;
	float timeTaken;

	public GameObject otherItem;
	public int taskNo;
	public int upLayer;
	int defaultLayer;
	public float speed = 0.1f;
	public GameObject hint;


	// Use this for initialization
	void Awake () {
	
		// Awake stores the slide-back target and the inspector sorting order before any drag can
		// change them.
		initialPosition = gameObject.transform.localPosition;
		defaultLayer = GetComponent<SpriteRenderer> ().sortingOrder;
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {

			if (!PizzaTaskController.isTaskComplete [taskNo] && PizzaTaskController.isTaskComplete[0] && !CustomerController.isTaskFailed) {

				otherItem.SetActive (true);
				hint.SetActive (false);
				GetComponent<SpriteRenderer> ().sortingOrder = upLayer;

				Utility.SoundPollInitCall ();
				detected = true;
			}
		}
		
		if (detected) {
			
			// offset keeps its default zero here, so the bottle's centre tracks the touch point
			// directly.
			gameObject.transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, 
			                                             Utility.getPositionVector2().y + offset.y, 
			                                             transform.position.z);
			
			if (gameObject.GetComponent<Collider2D> ().bounds.Intersects (otherItem.GetComponent<Collider2D> ().bounds)) {
				
				otherItem.GetComponent<Animator>().SetTrigger("on");
				gameObject.GetComponent<SpriteRenderer>().enabled = false;
				// The slide-back starts from where the overlap happened, even though the sprite is
				// now hidden.
				touchEndPosition = transform.localPosition;
				
				PizzaTaskController.isTaskComplete[taskNo] = true;
				isTouchEnd = true;
				detected = false;
				
			}
		}
		
		// Only TouchPhase.Ended counts as a release here.
		if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) {
			
			if ( detected){
				
				touchEndPosition = transform.localPosition;
				otherItem.SetActive(false);
				hint.SetActive (true);
				isTouchEnd = true;
				
				detected = false;
			}
		}
		
		if (isTouchEnd) {
			
			// Example with speed 0.1: the factor goes 0, 0.1 … 1.0 over about ten frames. Then the
			// position snaps to initialPosition, the layer is restored and timeTaken resets for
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
