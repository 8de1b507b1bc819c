/*
 * One clickable step in the coffee task chain, tracked in CoffeeTaskController.task[taskNo]. A
 * click counts only once step 1 is done, this step is not, and the task has not failed; it
 * switches the animator's "on" bool off and marks the step. Animation events raise and restore the
 * sorting order while the animation plays, then disable this collider and pass the turn to
 * nextItem by enabling its collider and animator.
 */
using UnityEngine;

public class Suger : MonoBehaviour {
    public GameObject nextItem;

    public int taskNo;

    public int upLayer;
    public int defaultLayer;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !CoffeeTaskController.task[taskNo] && CoffeeTaskController.task[1] && !CustomerController.isTaskFailed)
        {
            GetComponent<Animator>().SetBool("on", false);
            CoffeeTaskController.task[taskNo] = true;
        }
    }

    //Animation Function Start-------------------------

    void atAnimEnd()
    {
        GetComponent<Collider2D>().enabled = false;
        nextItem.GetComponent<Animator>().SetBool("on", true);
        nextItem.GetComponent<Collider2D>().enabled = true;
    }

    void layerUp()
    {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = upLayer;
    }

    void layerSet()
    {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = defaultLayer;
    }

    private void playSound()
    {
        if (AppController.isSound)
        {
            GetComponent<AudioSource>().Play();
        }
    }

    private void stopSound()
    {
        if (AppController.isSound)
        {
            GetComponent<AudioSource>().Stop();
        }
    }
}
