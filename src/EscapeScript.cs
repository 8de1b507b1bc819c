using UnityEngine;

/// <summary>
/// Holds isRatus; LevelChange clears it when it starts and takes no tap while it is set.
/// </summary>
public class EscapeScript : MonoBehaviour {
	public static bool isRatus;
}
