/*
 * StartAnim sets sprite spriteIndex and hides it with zero scale. Update then flies it from
 * startPosition to DestinationObject while the scale grows from 0.2 to 1. At the end the sprite is
 * copied to the destination and stored in AppController under the current main item. The object
 * hides, ListnerObject is reopened and the item is marked done; OnDisable returns the object to
 * startPosition.
 */
using UnityEngine;

public class lerpToDestination : MonoBehaviour {
	public Vector3 startPosition;
	public GameObject DestinationObject;
	public Sprite[] RefrenceSprite;
	private float animTime;
	public bool reachDestination;
	// Use this for initialization
	void Awake () {
	}

	public void StartAnim(int spriteIndex){
		GetComponent<SpriteRenderer> ().sprite = RefrenceSprite [spriteIndex];
		reachDestination = false;
		transform.localScale = new Vector3 (0, 0, 0);
		animTime = 0;
		if(AppController.isMusic)
		{
		}
	}
	// Update is called once per frame
	void Update () {
		if (!reachDestination) {
		
			// Steps of 0.02 end the flight after roughly 50 frames, slower than the lip and
			// sticker flights.
			animTime +=0.02f;
		if(animTime > 1.0f)
			{
				reachDestination = true;
				// Copied before SetActive(false), while this renderer still holds the chosen
				// sprite.
				DestinationObject.GetComponent<SpriteRenderer>().sprite = GetComponent<SpriteRenderer>().sprite;
				AppController.RJMakeUpSprites[ListnerObject.MainItem] = GetComponent<SpriteRenderer>().sprite;
				Debug.Log(ListnerObject.MainItem+"   "+AppController.RJMakeUpSprites[ListnerObject.MainItem].name);
				gameObject.SetActive(false);
				ListnerObject.reachDestination = true;
				MakeUpCheckAllDone.AllItemsDone(ListnerObject.MainItem);
				Debug.Log("show click particle in position "+DestinationObject.transform.position);
				ShowParticles.ClickCall(DestinationObject.transform.position);
			}
		transform.position = new Vector3(Mathf.Lerp(startPosition.x,DestinationObject.transform.position.x,animTime), Mathf.Lerp(startPosition.y,DestinationObject.transform.position.y,animTime),transform.position.z);
		transform.localScale = new Vector3(Mathf.Lerp(0.2f,1f,animTime), Mathf.Lerp(0.2f,1f,animTime),1);
		}
	}
	void OnDisable(){
		transform.position = startPosition;
	}
}
