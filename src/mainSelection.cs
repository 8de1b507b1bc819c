/*
 * Start makes ten sprite slots, one per main item. OnClick, allowed only while no flight runs,
 * hides every scroller, then shows the one at mainItemNumber and makes it the current MainItem.
 */
using UnityEngine;

public class mainSelection : MonoBehaviour {
	public int mainItemNumber;
	public GameObject[] OtherScrollers;
	// Use this for initialization
	void Start () {
		AppController.RJMakeUpSprites = new Sprite[10];
		ListnerObject.reachDestination = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnClick(){
		if (ListnerObject.reachDestination) {
			soundHandLer.playClip(0,false);
			foreach(GameObject scroller in OtherScrollers){
				scroller.SetActive(false);
			}	
			// OtherScrollers must hold an entry at index mainItemNumber.
			OtherScrollers[mainItemNumber].SetActive(true);
			ListnerObject.MainItem = mainItemNumber;
		}
	}
}
