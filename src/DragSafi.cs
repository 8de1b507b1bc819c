using UnityEngine;

/// <summary>
/// The soap in the bath level: it follows the pointer with the grab offset, eases back when let
/// go, and touching OtherObject sets isSoap for the level check.
/// </summary>
public class DragSafi : MonoBehaviour {
	bool detected;
	Vector2 offset;
	Vector3 initialPosition;
	float animTime = 1f;
	public GameObject OtherObject;
	public static bool isSoap;

	// Use this for initialization
	void Awake () {
		initialPosition = transform.position;
	}

	// Update is called once per frame
	void Update () {
		// A drag cannot start while a dialogue is showing.
		if (!AppController.isDialogue && Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			animTime = 0f;
			offset.x = transform.position.x - Utility.getPositionVector2 ().x;
			offset.y = transform.position.y - Utility.getPositionVector2 ().y;
			detected = true;
		}
		if (detected) {
			transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);
			if (GetComponent<Collider2D> ().bounds.Intersects (OtherObject.GetComponent<Collider2D> ().bounds)) {
				Reached ();
			}
		}
		if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) {
			detected = false;
		}
		// Eases back over 20 frames once let go.
		if (!Utility.isTouched () && animTime < 1f) {
			animTime += 0.05f;
			transform.position = new Vector3 (Mathf.Lerp (transform.position.x, initialPosition.x, animTime), Mathf.Lerp (transform.position.y, initialPosition.y, animTime), transform.position.z);
		}
	}

	protected virtual void Reached () {
		isSoap = true;
	}
}
