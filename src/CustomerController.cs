/*
 * Runs the customer loop through shared static flags. While no customer is present, a counter
 * grows each frame until it reaches waitTimeLimit; then the arrival animation starts and the
 * outcome flags are cleared. Once no task is open, the customer reacts happily or unhappily to the
 * outcome and leaves again. bubbleOn picks a random order and shows its bubble item and order
 * button.
 */
using UnityEngine;

public class CustomerController : MonoBehaviour {

	public GameObject bubble;
	public GameObject[] itemButton;
	public GameObject[] bubbleItem;


	/// <summary>
	/// Index of the current order, or -1 when none has been chosen yet.
	/// </summary>
	public static int selectedNo = -1;
	public static bool isCustomerGone = true;

	float waitTime;
	public float waitTimeLimit = 3;

	public static bool isTaskOpen;
	public static bool isBubbleOn;
	public static bool isTaskComplete;
	public static bool isTaskFailed;
	public static int totalTaskComplete;
	public GameObject home;

	/// <summary>
	/// Statics survive scene reloads, so all shared state is reset whenever this controller is
	/// enabled.
	/// </summary>
	void OnEnable () {

		selectedNo = -1;
		isCustomerGone = true;
		isBubbleOn = false;
		isTaskOpen = false;
		totalTaskComplete = 0;
		isTaskFailed = false;
		isTaskComplete = false;
	}
	
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {

		if (isCustomerGone) {

			// The counter advances per frame, not per second: with the default limit of 3 the wait
			// is about 60 frames (3 / 0.05).
			waitTime += 0.05f;

			if (waitTime >=  waitTimeLimit) {

				this.GetComponent<Animator> ().SetTrigger ("on");
				waitTime = 0;
				isTaskFailed = false;
				isTaskComplete = false;
				isCustomerGone = false;
			}
			
		}


		if (!isTaskOpen && !isCustomerGone) {

			if (isTaskComplete) {

				this.GetComponent<Animator> ().SetTrigger ("happy");
				isTaskComplete = false;
				isCustomerGone = true;
			}
			else if (isTaskFailed) {

				this.GetComponent<Animator> ().SetTrigger ("notHappy");
				isTaskFailed = false;
				isCustomerGone = true;
			}

			// The test is "greater than 3", so home is shown after the fourth completed order.
			if (totalTaskComplete > 3) {
				
				
				home.SetActive(true);
				
			}
		}
	}

	void bubbleOn () {

		bubble.GetComponent<Animator> ().SetBool ("on", true);

		// Random.Range with int arguments excludes the maximum, so selectedNo is 0, 1 or 2.
		// bubbleItem and itemButton need at least three entries.
		selectedNo = Random.Range (0, 3);

		for (int i = 0; i< bubbleItem.Length; i++) {
			bubbleItem[i].SetActive(false);
		}

		bubbleItem [selectedNo].SetActive (true);

		itemButton [selectedNo].GetComponent<Animator> ().SetBool ("on", true);

		isBubbleOn = true;
	}


	void bubbleOff () {

		bubble.GetComponent<Animator> ().SetBool ("on", false);
		isBubbleOn = false;
	}

}
