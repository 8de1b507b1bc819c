/*
 * StartAnim shows the chosen open-lip sprite and starts a flight from startPosition to
 * DestinationObject, growing from half to full scale. When the flight ends, the open and normal
 * sprites for that index go onto the two lip objects. The choice is stored in AppController under
 * the current main item, item 8 as gloss and any other as stick. The item is then marked done and
 * this object hides, and OnDisable puts it back at startPosition.
 */
using UnityEngine;

public class LipStickAnim : MonoBehaviour {
	public Vector3 startPosition;
	public GameObject DestinationObject;
	public GameObject lipOpen;
	public GameObject LipNormal;
	public Sprite[] OpenLip;
	public Sprite[] normalLip;
	private float animTime;
	private int selectedIndex;
	public bool reachDestination;

	// Use this for initialization
	void Awake () {
		reachDestination = true;
	}
	public void StartAnim(int spriteIndex){
		selectedIndex = spriteIndex;
		GetComponent<SpriteRenderer> ().sprite = OpenLip [spriteIndex];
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
				lipOpen.GetComponent<SpriteRenderer>().sprite = OpenLip[selectedIndex];
				LipNormal.GetComponent<SpriteRenderer>().sprite = normalLip[selectedIndex];
				gameObject.SetActive(false);
				// Reopens ListnerObject so the next option can be picked.
				ListnerObject.reachDestination = true;
				AppController.RJMakeUpSprites[ListnerObject.MainItem] = normalLip[selectedIndex];
				if(ListnerObject.MainItem == 8)
					AppController.OpenLipGloss = OpenLip[selectedIndex];
				else
					AppController.OpenLipStic = OpenLip[selectedIndex];
				Debug.Log("show click particle in position "+DestinationObject.transform.position);
				ShowParticles.ClickCall(DestinationObject.transform.position);
	
				MakeUpCheckAllDone.AllItemsDone(ListnerObject.MainItem);
			}
			transform.position = new Vector3(Mathf.Lerp(startPosition.x,DestinationObject.transform.position.x,animTime), Mathf.Lerp(startPosition.y,DestinationObject.transform.position.y,animTime),transform.position.z);
			transform.localScale = new Vector3(Mathf.Lerp(0.5f,1f,animTime), Mathf.Lerp(0.5f,1f,animTime),1);
		}
	}
	void OnDisable(){
		// Resets here, so every flight starts from startPosition whatever disabled the object.
		transform.position = startPosition;
	}
}
