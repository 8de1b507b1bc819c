/*
 * AllItemsDone marks one item and, once every ItemDone entry is true, starts the celebration and
 * sets sceneDone, which the next Update turns into showing nextBtnn.
 */
using UnityEngine;

public class MakeUpCheckAllDone : MonoBehaviour {
	public bool[] ItemDone;
	private static bool[] _ItemDone;
	public GameObject nextBtnn;
	public static bool sceneDone;
	// Use this for initialization
	void Start () {
		// _ItemDone refers to the same array as ItemDone, so the marks show in the inspector
		// field.
		_ItemDone = ItemDone;
		sceneDone = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(sceneDone){
			nextBtnn.SetActive(true);
			sceneDone = false;
		}
	}
	public static bool AllItemsDone(int Index){
		// Index must fall inside the array.
		_ItemDone [Index] =  true;
		foreach (bool done in _ItemDone) {
			if(!done)
				return false;
		}
		Debug.Log ("all Item Done");
			Debug.Log("CElebration Particles : All ItemsDone 1 time");
			AppController.RjScene = true;
			soundHandLer.playClip(1,false);
			ShowParticles.Celebration ();
	
			sceneDone = true;
		return true;
	}
}
