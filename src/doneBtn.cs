using UnityEngine;

/// <summary>
/// Holds the lips and eye-shadow sprites that the player's girl wears in the contest
/// (GirlsChangeOver).
/// </summary>
public class doneBtn : MonoBehaviour {
	public static Sprite lipsTexture;
	public static Sprite eyeShadowtexture;
}
