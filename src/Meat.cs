/*
 * Drag-and-drop for a meat topping, enabled after pizza tasks 0 and 1 and while the customer has
 * not failed. A touch beginning on this collider records the grab offset, lifts the sprite's
 * sorting order and hides the hint. While held, the meat follows the finger inside a fixed box,
 * and an overlap with the crust collider marks task taskNo complete. Releasing restores the crust
 * depth and sorting order, shows the hint again only if no topping is placed, and animates the
 * parent once the customer's task is complete.
 */
using UnityEngine;

public class Meat : MonoBehaviour {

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
	
		defaultLayer = GetComponent<SpriteRenderer> ().sortingOrder;
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isTouched ()) {
	
			// Nothing in the else runs before the crust steps are complete, or once the customer
			// has failed.
			if (!PizzaTaskController.isTaskComplete [0] || !PizzaTaskController.isTaskComplete [1] || CustomerController.isTaskFailed) {
			}else {


				if (Utility.getTouched_Phase2D (0) == TouchPhase.Began) {
				

					
					// Drag starts only when the topmost collider at the touch point is this one.
					if (GetComponent<Collider2D>() == Physics2D.OverlapPoint (Utility.getPositionVector2())) {
						
						// Grab offset, so the meat keeps its position relative to the finger.
						offset = new Vector2 (gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
						// Moves the crust collider to this object's local z so the 3D bounds check
						// at 1078 can overlap; it returns to z 0 at 1097.
						crustCollider.transform.localPosition = new Vector3 (crustCollider.transform.localPosition.x, crustCollider.transform.localPosition.y, gameObject.transform.localPosition.z);
						GetComponent<SpriteRenderer>().sortingOrder = upLayer;
						
						hint.SetActive (false);
						
						
						detected = true;
						
					}
				}
				
				if (detected) {
					
					// Position is clamped to x in [-3, 1.6] and y in [-4, 2.7]. Example: a touch
					// at x -3.4 with offset 0.2 gives -3.2, clamped to -3.
					gameObject.transform.position = new Vector3 (Mathf.Clamp (Utility.getPositionVector2().x + offset.x, -3f, 1.6f), 
					                                             Mathf.Clamp (Utility.getPositionVector2().y + offset.y, -4f, 2.7f), 
					                                             transform.position.z);
					
					if (gameObject.GetComponent<Collider2D> ().bounds.Intersects (crustCollider.GetComponent<Collider2D> ().bounds)) {
						PizzaTaskController.isTaskComplete[taskNo] = true;
					}
					
				}
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) {
					
					if ( detected){
						
						// The hint is restored only if none of the topping tasks 2, 3 or 4 is
						// complete.
						if (!PizzaTaskController.isTaskComplete[2] && !PizzaTaskController.isTaskComplete[3] && !PizzaTaskController.isTaskComplete[4] ){
							
							hint.SetActive(true);
						}	
						
						// Triggers the parent only after the customer's task has been marked
						// complete.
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
