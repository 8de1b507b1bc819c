/*
 * Animation event handlers that chain objects: one activates nextObject, and the other also
 * deactivates myObject, passing the sequence on.
 */
using UnityEngine;

public class fourthScnarioAnimFunc : MonoBehaviour {
    public GameObject nextObject;
    public GameObject myObject;
	// Use this for initialization
	void Start () {
		
	}

    void DigitAnimStart()
    {
        nextObject.SetActive(true);
    }
    void NextAnimFuncActive()
    {
        myObject.SetActive(false);
        nextObject.SetActive(true);

    }
    void MusicPlay()
    {
        if(AppController.isMusic==false)
        {
        }
    }
}
