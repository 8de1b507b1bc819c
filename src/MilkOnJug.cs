/*
 * Lets the player drag a milk item onto the jug for step taskNo of the milkshake task. A click
 * starts the drag only once step 0 is done, this step is not, and the customer task has not
 * failed; the item then follows the pointer every frame. Touching the jug's collider completes the
 * step and plays the jug animation, while releasing elsewhere brings back the hint and hides the
 * jug milk; either way the item slides back to where it started.
 */
using UnityEngine;

public class MilkOnJug : MonoBehaviour {

    bool detected;
    Vector3 initialPosition;
    Vector3 touchEndPosition;
    Vector2 offset;

    bool isTouchEnd;
    public float speed = 0.1f;
    float timeTaken;

    public GameObject jugMilk;

    public int taskNo;

    public int upLayer;
    int defaultLayer;

    public GameObject hint;

    // Use this for initialization
    void Awake()
    {
        // Captured in Awake, before any drag moves the item or raises its sorting order.
        initialPosition = gameObject.transform.localPosition;
        defaultLayer = GetComponent<SpriteRenderer>().sortingOrder;
    }

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !MilkShakeTaskController.isTaskComplete[taskNo] && MilkShakeTaskController.isTaskComplete[0] && !CustomerController.isTaskFailed) {
            jugMilk.SetActive(true);
            hint.SetActive(false);
            GetComponent<SpriteRenderer>().sortingOrder = upLayer;

            Utility.SoundPollInitCall();
            detected = true;
        }

        if (detected) {
            //and here your sprite following your finger
            gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);

			// This check runs before the touch-ended check below, so overlapping the jug in the
			// release frame still counts as success.
			if (gameObject.GetComponent<Collider2D>().bounds.Intersects(jugMilk.GetComponent<Collider2D>().bounds)) {
				jugMilk.GetComponent<Animator> ().SetTrigger("on");
                gameObject.GetComponent<SpriteRenderer>().enabled = false;

                touchEndPosition = transform.localPosition;
				MilkShakeTaskController.isTaskComplete[taskNo] = true;
				isTouchEnd = true;
                detected = false;
			}
        }

        //------------------
        if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected){
            touchEndPosition = transform.localPosition;
            hint.SetActive(true);
            jugMilk.SetActive(false);
            isTouchEnd = true;
            detected = false;
        }
        //------------------

        if (isTouchEnd)
        {
            // Progress grows by speed per frame, not per second; with speed 0.1 the slide back
            // takes about ten frames, then the position snaps home and the sorting order is
            // restored.
            if (timeTaken <= 1)
            {
                gameObject.transform.localPosition = Vector3.Lerp(touchEndPosition, initialPosition, timeTaken);
            }

            timeTaken += speed;

            if (timeTaken > 1)
            {
                GetComponent<SpriteRenderer>().sortingOrder = defaultLayer;
                gameObject.transform.localPosition = initialPosition;
                timeTaken = 0;
                isTouchEnd = false;
            }
        }
        //------------------
    }
}
