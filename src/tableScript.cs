using UnityEngine;

/// <summary>
/// The table to repair: hamerScript counts RepairDoneCount up to TotalRepairObj, which this
/// scene's repairObjects sets. The held hammer (child 0 of hamer) meeting the table sets the
/// holder's "hit" trigger, whose blow clip fires StartAnim and EndAnim.
/// </summary>
public class tableScript : MonoBehaviour {
	public int repairObjects;
	public GameObject hamer;
	public static int TotalRepairObj;
	public static int RepairDoneCount;

	// Use this for initialization
	void Start () {
		TotalRepairObj = repairObjects;
		RepairDoneCount = 0;
	}

	// Update is called once per frame
	void Update () {
		if (hamerScript.IsHamerSelected && GetComponent<Collider2D> ().bounds.Intersects (hamer.transform.GetChild (0).GetComponent<Collider2D> ().bounds)) {
			hamer.GetComponent<Animator> ().SetTrigger ("hit");
		}
	}
}
