/*
 * Each time it is enabled, slides its object from startPosition to endPosition in about 20 frames
 * while keeping its own z. It snaps back to startPosition when disabled. Enabling also plays its
 * sound if music is on.
 */
using UnityEngine;

public class startAnim : MonoBehaviour
{

	private float animTime;
	public Vector3 startPosition;
	public Vector3 endPosition;
	private bool reachDestination;

	void Awake ()
	{

	}

	void OnEnable ()
	{
		transform.position = startPosition;
		reachDestination = false;
		animTime = 0;
        if (AppController.isMusic)
        {
            GetComponent<AudioSource>().Play();
        }
	}

	void Update ()
	{
		if (reachDestination == false) 
		{
			// The step is per frame, not per second; Mathf.Lerp clamps, so the last step past 1
			// lands exactly on endPosition.
			animTime += 0.05f;
			if (animTime > 1f) {
				reachDestination =true;

			}
			
			transform.position = new Vector3 (Mathf.Lerp (startPosition.x, endPosition.x, animTime), Mathf.Lerp (startPosition.y,endPosition.y , animTime), transform.position.z);
		}
		
	}
	void OnDisable ()
	{
		transform.position = startPosition;

	
	}
}
