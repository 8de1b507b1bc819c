using UnityEngine;

/// <summary>
/// The table to repair: hamerScript counts RepairDoneCount up to TotalRepairObj, which this
/// scene's repairObjects sets.
/// </summary>
public class tableScript : MonoBehaviour {
	public int repairObjects;
	public static int TotalRepairObj;
	public static int RepairDoneCount;

	// Use this for initialization
	void Start () {
		TotalRepairObj = repairObjects;
		RepairDoneCount = 0;
	}
}
