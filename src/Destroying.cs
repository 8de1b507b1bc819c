using UnityEngine;

/// <summary>
/// Each instance vanishes on touching OtherObject and bumps a shared static count.
/// </summary>
public class Destroying : MonoBehaviour {
	public GameObject OtherObject;
	public static bool isBlue;
	public static int count;
	public GameObject Bubble;

	// Use this for initialization
	void Start () {
		// Count starts at 1, so isBlue becomes true on the ninth hit, not the tenth.
		count = 1;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only a bubble whose collider is still on counts: a disabled collider's bounds lie at the
		// origin and would meet the shower there again.
		if (GetComponent<Collider2D> ().enabled && GetComponent<Collider2D> ().bounds.Intersects (OtherObject.GetComponent<Collider2D> ().bounds))
		{
			Debug.Log (count);
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<SpriteRenderer> ().enabled = false;
			count += 1;
			if (count == 10) {
				isBlue = true;
				Debug.Log ("Bool True !!!");
			}
		}
	}
}
