/*
 * Public Click activates the secondAnim object, so a UI event can call it.
 */
using UnityEngine;

public class AnimationPlay : MonoBehaviour {
	public GameObject secondAnim;
	public void Click()
	{
		secondAnim.SetActive (true);
	}

}
