/*
 * CallWork records the current local position and shows HandAnim; two seconds later ActiveHand
 * shows click particles and starts the move to endPosition. When the move ends, a sound plays,
 * HandAnim gets the exit trigger, this object hides and its sprite is copied to ChiledHandAnim.
 */
using UnityEngine;

public class bandageHintEndAnim : MonoBehaviour {
	public GameObject HandAnim,ChiledHandAnim;
	float animTime;
	Vector3 startPosition;
	public Vector3 endPosition;
	bool reachDestination;
	// Use this for initialization
	void Awake () {
		reachDestination = true;
	}
	public void CallWork(){

		startPosition = transform.localPosition;
		animTime = 0;
		HandAnim.SetActive (true);
		Invoke ("ActiveHand", 2.0f);
	}
	void Update(){
		if(!reachDestination){
			// Steps of 0.05 end the move after roughly 20 frames.
			animTime += 0.05f;
			if(animTime > 1.0f){
				if(AppController.isSound)
				GetComponent<AudioSource>().Play();
				reachDestination = true;
				HandAnim.GetComponent<Animator> ().SetTrigger ("exit");
				gameObject.SetActive(false);
				ChiledHandAnim.GetComponent<SpriteRenderer>().sprite = GetComponent<SpriteRenderer>().sprite;
			}
			transform.localPosition = new Vector3(Mathf.Lerp(startPosition.x,endPosition.x,animTime), Mathf.Lerp(startPosition.y,endPosition.y,animTime), transform.localPosition.z );
		}
	}
	void ActiveHand(){
		reachDestination = false;
		ShowParticles.ClickCall(startPosition);
	}
}
