/*
 * subIttem starts the flight for the current MainItem with option subItemNumber, and only while
 * reachDestination shows that no other flight is running. Items 8 and 9 use LipStickAnim, 7 uses
 * StickersAnim and every other item uses lerpToDestination.
 */
using UnityEngine;

public class ListnerObject : MonoBehaviour {
	public GameObject[] Item;
	public int subItemNumber;
	public static int MainItem;
	public static bool reachDestination; 
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void subIttem(){
		if (reachDestination) {
			soundHandLer.playClip(0,false);

			int index = subItemNumber;
			reachDestination = false;
			Item [MainItem].SetActive (true);

			if(MainItem !=8 && MainItem != 9 && MainItem != 7){
				Item[MainItem].GetComponent<lerpToDestination>().StartAnim(index);
			}
			else {
				if(MainItem != 7)
				Item[MainItem].GetComponent<LipStickAnim>().StartAnim(index);
				else
				Item[MainItem].GetComponent<StickersAnim>().StartAnim(index);

			}
		}
	}
}
