/*
 * Lets the player drag this object with the pointer and drop it on triggerAnimObject, which shows
 * as a half-transparent hint while the drag lasts. On overlap the object hides, the hint turns
 * opaque, the Animator on the Animator object gets TriggerString and the shared busy flag goes up.
 * An early release restores the scale and hides the hint, and the object then glides back to its
 * rest position. Input runs only when x-ray mode, busy work and dialogue are all off.
 */
using UnityEngine;

public class DrageTriggerAnim : MonoBehaviour {
	public string TriggerString = "start";

	public GameObject triggerAnimObject;
	public GameObject Animator;
	private SpriteRenderer triggerAnimRenderer;
	private bool detected;
	private Vector2 offset;
	private Vector3 initialPosition;
	/// <summary>
	/// Glide progress from 0 to 1; it starts at 0, so the first grab keeps the position recorded in
	/// Awake.
	/// </summary>
	private float animTime;
	/// <summary>
	/// Cleared on a successful drop so the hidden object is never pulled back home.
	/// </summary>
	private bool goToInitial=true;
	public float x=1f;
	public  float y=1f;
	private Vector3 initialScale;
	private bool isDone;

	// Use this for initialization
	void Awake () {
		initialPosition = transform.position;
		initialScale = transform.localScale;
		isDone = false;
		triggerAnimRenderer = triggerAnimObject.GetComponent<SpriteRenderer> ();
		triggerAnimRenderer.enabled = false;
		triggerAnimRenderer.color = new Color(1f,1f,1f,0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		if(!btn_xray.isXray && !ItemHandler.IsAnyWorkContinue)
		{
			if(!AppController.isDialogue)
				if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !isDone){
				// Taken at rest only, so a grab during the glide back keeps the old home.
				if(animTime >= 1.0f)
				initialPosition = transform.position;
				Utility.SoundPollInitCall();
				animTime = 0;
				transform.localScale = new Vector3(x,y,1);
				// Keeps the grab point under the pointer: object at (2,1) and pointer at (1.5,1)
				// give offset (0.5,0), so the object follows without jumping.
				offset = new Vector2(transform.position.x -  Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
				detected = true;
				goToInitial = true;
				triggerAnimRenderer.enabled = true;
				if(AppController.isSound)
				GetComponent<AudioSource> ().Play ();
			}
			if(detected){
				transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,Utility.getPositionVector2().y + offset.y, transform.position.z);
				if(GetComponent<Collider2D>().bounds.Intersects(triggerAnimObject.GetComponent<Collider2D>().bounds))
				{
					// The rest of Update still runs this frame; isDone and goToInitial, set below,
					// stop the release and glide steps from acting.
					this.gameObject.SetActive(false);
					triggerAnimRenderer.color = new Color(1f,1f,1f,1f);
					Animator.GetComponent<Animator>().SetTrigger (TriggerString);
					ItemHandler.IsAnyWorkContinue = true;
					detected =false;
					goToInitial= false;
					isDone = true;
					
				}
				if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled){
					if(!isDone){
						detected = false;
						transform.localScale = initialScale;
						triggerAnimRenderer.enabled = false;
					}
				}
			}
					// Each step lerps from the current position with a growing animTime, so the
					// gap closes faster every frame and is gone once animTime passes about 1,
					// after roughly 20 frames.
					if(!Utility.isTouched() && animTime < 1.0f && goToInitial)
					{
						animTime += 0.05f;
						if(animTime > 1.0f)
						{
							
						}
						transform.position = new Vector3(Mathf.Lerp(transform.position.x,initialPosition.x,animTime), Mathf.Lerp(transform.position.y,initialPosition.y,animTime), transform.position.z );
					}
		}
	}
}
