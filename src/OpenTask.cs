/*
 * Clicking this object spawns taskPrefab at startPosition, but only when no task is open, the
 * customer's bubble is showing and taskNo matches the selected task; setting isTaskOpen blocks
 * further spawns until the task window closes.
 */
using UnityEngine;

public class OpenTask : MonoBehaviour {

	public GameObject taskPrefab;
	public Vector3 startPosition;

	public int taskNo;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !CustomerController.isTaskOpen && CustomerController.isBubbleOn && taskNo == CustomerController.selectedNo){

            Utility.SoundPollInitCall();
            GetComponent<Animator>().SetBool ("on", false);

			Instantiate (taskPrefab, startPosition, taskPrefab.transform.rotation);

            CustomerController.isTaskOpen = true;

            Debug.Log("Pizza");
        }
	}
}
