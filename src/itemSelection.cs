using UnityEngine;

/// <summary>
/// Holds _isCustomize; in customise mode the dusty objects (cleningObjectScript) take their
/// alternative positions.
/// </summary>
public class itemSelection : MonoBehaviour {
	public static bool _isCustomize;
}
