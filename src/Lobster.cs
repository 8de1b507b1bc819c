/*
 * Drag-and-drop for a lobster topping, enabled once pizza tasks 0 and 1 are done and while the
 * customer has not failed. A touch that begins on this collider stores the finger offset, lifts
 * the sprite's sorting order and hides the hint. During the drag the lobster follows the finger
 * inside a fixed box, and any overlap with the crust collider marks task taskNo complete. On
 * release, the crust depth and sorting order are restored, the hint reappears only if no topping
 * task is done, and the parent animates once the customer's task is complete.
 */
using UnityEngine;

public class Lobster : MonoBehaviour {
	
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
			
			// The empty branch skips all handling until the crust steps are done, or after a
			// failure.
			if (!PizzaTaskController.isTaskComplete [0] || !PizzaTaskController.isTaskComplete [1] || CustomerController.isTaskFailed) {
			}else {
				
				
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Began) {
					
					
					
					// Only a touch beginning on this collider starts the drag; OverlapPoint
					// returns a single collider at the point.
					if (GetComponent<Collider2D>() == Physics2D.OverlapPoint (Utility.getPositionVector2())) {
						
						// Difference between the object and the finger, so the lobster moves
						// without jumping to the touch.
						offset = new Vector2 (gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
						crustCollider.transform.localPosition = new Vector3 (crustCollider.transform.localPosition.x, crustCollider.transform.localPosition.y, gameObject.transform.localPosition.z);
						GetComponent<SpriteRenderer> ().sortingOrder = upLayer;
						
						hint.SetActive (false);
						
						
						detected = true;
						
					}
				}
				
				if (detected) {
					
					// x is held to [-3, 1.6] and y to [-4, 2.7]. Example: a touch at y -4.5 with
					// offset 0.1 gives -4.4, clamped to -4.
					gameObject.transform.position = new Vector3 (Mathf.Clamp (Utility.getPositionVector2().x + offset.x, -3f, 1.6f), 
					                                             Mathf.Clamp (Utility.getPositionVector2().y + offset.y, -4f, 2.7f), 
					                                             transform.position.z);
					
					// Once set, the task flag stays true; moving away from the crust does not
					// clear it.
					if (gameObject.GetComponent<Collider2D> ().bounds.Intersects (crustCollider.GetComponent<Collider2D> ().bounds)) {
						PizzaTaskController.isTaskComplete [taskNo] = true;
					}
					
				}
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) {
					
					if ( detected){
						
						// Tasks 2, 3 and 4 are the topping tasks; the hint returns only while none
						// of them is done.
						if (!PizzaTaskController.isTaskComplete[2] && !PizzaTaskController.isTaskComplete[3] && !PizzaTaskController.isTaskComplete[4] ){
							
							hint.SetActive(true);
						}	
						
						// This trigger fires only on release, so completing an order mid-drag
						// waits for the finger to lift.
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
