/*
 * Timer animation events: at the halfway point the parent animator is turned on, and at the end an
 * unfinished customer task is marked failed and the parent turned off; stopParent lets a task
 * controller stop the parent early.
 */
using UnityEngine;

public class TimeController : MonoBehaviour {

    public GameObject parent;

    //Animation Function Start--------------

    private void halfTime()
    {
        parent.GetComponent<Animator>().SetBool("on", true);
    }

    void atAnimEnd()
    {
        if (!CustomerController.isTaskComplete)
        {
            CustomerController.isTaskFailed = true;
            parent.GetComponent<Animator>().SetBool("on", false);
        }
    }

    //Animation Function End----------------

    public void stopParent(){
        parent.GetComponent<Animator>().SetBool("on", false);
    }
}
