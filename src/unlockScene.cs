/*
 * Tracks which tasks of a scene are done. UpdateStatus marks one index and checks whether all are
 * done. Once they are, Update waits delay seconds, then sets showHint.Iscomplete and clears every
 * task. OnEnable resets the tasks and the timer.
 */
using UnityEngine;
using System.Collections.Generic;
public class unlockScene : MonoBehaviour
{
    bool isSceneComplete;
    public float delay=1;
    public int sceneNumber;
    public  bool[] IsWorkDone;
   
    public float count;
    List<GameObject> LevelCompleteTick;
	// Use this for initialization
	void Start () 
    {
	    count=0;
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if(isSceneComplete)
	    {
	        count+= Time.deltaTime;
	        if(count>= delay)
	        {
                showHint.Iscomplete = true;
                for (int i = 0; i < IsWorkDone.Length; i++)
                {
                    IsWorkDone[i]= false;
                }
	            isSceneComplete= false;
	            count = 0;
            }
	    }
	}



    void OnEnable()
    {
        for (int i = 0; i < IsWorkDone.Length; i++)
        {
            IsWorkDone[i]= false;
        }
        isSceneComplete= false;
        count = 0;
    }



    public void UpdateStatus(int indexNumber)
    {
        bool status = true;
        IsWorkDone[indexNumber] = true;
        for (int i = 0; i < IsWorkDone.Length; i++)
        {
            if (!IsWorkDone[i])
            {
                status = false;
                
            }
        }
        // For example, with 3 tasks where 0 and 2 are done, marking 1 makes status true; marking
        // an index that is already done changes nothing.
        isSceneComplete = status;
    }
}
