using UnityEngine;

/// <summary>
/// Ends the repair scene: once dusting (cleningObjectScript) and hammering (hamerScript) are both
/// done, home is shown.
/// </summary>
public class RepaingSceneEnding : MonoBehaviour {
	public static bool DustDone;
	public static bool hamerDone;
	public GameObject home;

	// Use this for initialization
	void Start () {
		// The flags are static, so a new visit starts with neither done.
		DustDone = false;
		hamerDone = false;
	}

	// Update is called once per frame
	void Update () {
		if (DustDone && hamerDone) {
			home.SetActive (true);
		}
	}
}
