/*
 * Hides the Cross object when CrossButton is called.
 */
using UnityEngine;

public class IsDB : MonoBehaviour {
	public GameObject Cross;

	public void CrossButton(){
		Cross.SetActive(false);
	}
}
