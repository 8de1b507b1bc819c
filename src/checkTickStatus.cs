/*
 * On each enable, shows the sprite only when workDoneCheck._workDone marks itemNumber as done.
 */
using UnityEngine;

public class checkTickStatus : MonoBehaviour {
	public int itemNumber;

	void OnEnable(){
		if (workDoneCheck._workDone [itemNumber]) {
						GetComponent<SpriteRenderer> ().enabled = true;
				} else {
						GetComponent<SpriteRenderer> ().enabled = false;
				}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
