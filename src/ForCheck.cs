/*
 * Keeps its object alive across scene loads and lets other code reparent objects under it.
 * mainObject only works after Start has set main.
 */
using UnityEngine;

public class ForCheck : MonoBehaviour
{
	public static GameObject main;

	void Start ()
	{
		
		main = gameObject;
		DontDestroyOnLoad (gameObject);
	}
		
	public static void mainObject(GameObject obj)
	{
		
		obj.transform.parent = main.transform;
	}
}
