/*
 * Provides a confirm action that quits the application when invoked.
 */
using UnityEngine;

public class ClosingPopap : MonoBehaviour {
	
	public void TickButton(){
		
		Application.Quit();
	}
}
