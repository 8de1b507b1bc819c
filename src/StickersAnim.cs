/*
 * StartAnim shows sprite spriteIndex and starts a flight from startPosition to DestinationObject,
 * growing from half to full scale. When the flight ends, the same sprite goes onto all four
 * objects _1 to _4 and is stored in AppController under the current main item. The item is marked
 * done, click particles show at the destination and this object hides. OnDisable then returns it
 * to startPosition.
 */
using UnityEngine;

public class StickersAnim : MonoBehaviour {
	public Vector3 startPosition;
	public GameObject DestinationObject;
	public GameObject _1,_2,_3,_4;
	public Sprite[] SpriteRef;
	private float animTime;
	private int selectedIndex;
	public bool reachDestination;

	// Use this for initialization
	void Awake () {
		reachDestination = true;
	}
	public void StartAnim(int spriteIndex){
		selectedIndex = spriteIndex;
		GetComponent<SpriteRenderer> ().sprite = SpriteRef [spriteIndex];
		reachDestination = false;
		// Zero scale hides the sprite until the first Update sets it to about half size.
		transform.localScale = new Vector3 (0, 0, 0);
		animTime = 0;
		if (AppController.isMusic) {
		}
	}
	// Update is called once per frame
	void Update () {
		if (!reachDestination) {
			// Steps of 0.05 end the flight after roughly 20 frames.
			animTime +=0.05f;
			if(animTime > 1.0f)
			{
				reachDestination = true;
	
				_1.GetComponent<SpriteRenderer>().sprite = SpriteRef[selectedIndex];
				_2.GetComponent<SpriteRenderer>().sprite = SpriteRef[selectedIndex];
				_3.GetComponent<SpriteRenderer>().sprite = SpriteRef[selectedIndex];
				_4.GetComponent<SpriteRenderer>().sprite = SpriteRef[selectedIndex];
				gameObject.SetActive(false);
				// Reopens ListnerObject so the next option can be picked.
				ListnerObject.reachDestination = true;
				AppController.RJMakeUpSprites[ListnerObject.MainItem] = SpriteRef[selectedIndex];
				MakeUpCheckAllDone.AllItemsDone(ListnerObject.MainItem);
				Debug.Log("show click particle in position "+DestinationObject.transform.position);
				ShowParticles.ClickCall(DestinationObject.transform.position);	
			}
			transform.position = new Vector3(Mathf.Lerp(startPosition.x,DestinationObject.transform.position.x,animTime), Mathf.Lerp(startPosition.y,DestinationObject.transform.position.y,animTime),transform.position.z);
			transform.localScale = new Vector3(Mathf.Lerp(0.5f,1f,animTime), Mathf.Lerp(0.5f,1f,animTime),1);
		}
	}
	void OnDisable(){
		transform.position = startPosition;
	}
}
