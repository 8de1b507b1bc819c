/*
 * Lets the player drag a cheese topping onto the pizza crust once pizza tasks 0 and 1 are done and
 * the customer has not failed. A touch that begins on this collider records the finger offset,
 * raises the sorting order and hides the hint. While held, the topping follows the finger inside a
 * clamped box, and touching the crust collider marks task taskNo complete. Release restores the
 * crust depth and sorting order, brings the hint back if none of tasks 2–4 is done, and fires the
 * parent's animation once the customer's task is complete.
 */
using UnityEngine;

public class Cheese : MonoBehaviour {

	bool detected = false;
	Vector2 offset;
	public GameObject crustCollider;
	public int taskNo;
	public int upLayer;
	int defaultLayer;
	public GameObject hint;
	public GameObject parent;

	// Use this for initialization

	void Awake () {
	
		// The inspector sorting order is saved so it can be restored on release at 203.
		defaultLayer = GetComponent<SpriteRenderer> ().sortingOrder;
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isTouched ()) {
	
			// This branch is deliberately empty; all drag handling lives in the else.
			if (!PizzaTaskController.isTaskComplete [0] || !PizzaTaskController.isTaskComplete [1] || CustomerController.isTaskFailed) {
			}else {
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Began) {
					if (GetComponent<Collider2D>() == Physics2D.OverlapPoint (Utility.getPositionVector2())) {
						
						// Keeps the grab point under the finger instead of snapping the sprite's
						// centre to the touch.
						offset = new Vector2 (gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
						crustCollider.transform.localPosition = new Vector3 (crustCollider.transform.localPosition.x, crustCollider.transform.localPosition.y, gameObject.transform.localPosition.z);
						GetComponent<SpriteRenderer>().sortingOrder = upLayer;
						
						hint.SetActive (false);

						detected = true;
						
					}
				}
				
				if (detected) {
					
					// The drag is clamped to the box x in [-3, 1.6], y in [-4, 2.7]. Example: a
					// touch at x 2.5 with offset 0.2 gives 2.7, clamped to 1.6.
					gameObject.transform.position = new Vector3 (Mathf.Clamp (Utility.getPositionVector2().x + offset.x, -3f, 1.6f), 
					                                             Mathf.Clamp (Utility.getPositionVector2().y + offset.y, -4f, 2.7f), 
					                                             transform.position.z);
					
					if (gameObject.GetComponent<Collider2D> ().bounds.Intersects (crustCollider.GetComponent<Collider2D> ().bounds)) {
						PizzaTaskController.isTaskComplete[taskNo] = true;
					}
					
				}

				if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) {
					
					if ( detected){
						
						// The hint returns only if no topping task (2, 3 or 4) has been completed.
						if (!PizzaTaskController.isTaskComplete[2] && !PizzaTaskController.isTaskComplete[3] && !PizzaTaskController.isTaskComplete[4] ){

							hint.SetActive(true);
						}	

						if (CustomerController.isTaskComplete) {
							
							parent.GetComponent<Animator> ().SetTrigger ("on");
						}
						
						crustCollider.transform.localPosition = new Vector3 (crustCollider.transform.localPosition.x, crustCollider.transform.localPosition.y, 0f);
						
						GetComponent<SpriteRenderer>().sortingOrder = defaultLayer;
						detected = false;
					}

				}
			}
		}
	}
}
