/*
 * Touch-drag for an object. A touch on its collider starts a drag only when no drag is active and
 * AppController.isReadyToPaint is false, and it also makes a sound call. The object then follows
 * the touch at the grab offset and jumps back to its Start position when the touch ends.
 */
using UnityEngine;

public class HairDrayer : MonoBehaviour {
	public bool detected;
	Vector3 initialPosition;
	Vector2 offset;
	public GameObject otherCollider;
	void Awake () {
		
	}
	// Use this for initialization
	void Start () {
		// This is the home position that a release returns to.
		initialPosition = transform.position;
       

    }
	
	// Update is called once per frame
	void Update () {

        if (Utility.isTouched () == true) {
			if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && detected==false && AppController.isReadyToPaint==false) 
			{
                Utility.SoundPollInitCall();
    
                offset.x = gameObject.transform.position.x - Utility.getPositionVector2 ().x;
				offset.y = gameObject.transform.position.y - Utility.getPositionVector2 ().y;
				detected = true;

			}
			if(detected)
			{
				gameObject.transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y,transform.position.z);
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected) {
					detected = false;
					transform.position = initialPosition;

                }
			}
		}
		
	}
}
