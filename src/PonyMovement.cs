/*
 * Each frame, sets scale 0.7 at x = 1.72 and a horizontally mirrored scale at x = -1.72; other
 * positions keep their current scale.
 */
using UnityEngine;
public class PonyMovement : MonoBehaviour
{

	void Start () {
		
	}
	
	void Update () {

		if(gameObject.transform.position.x == 1.72f)
		{
				gameObject.transform.localScale = new Vector3(.7f,.7f,1f);
		}	
		else if(gameObject.transform.position.x == -1.72f){
				gameObject.transform.localScale = new Vector3(-.7f,.7f,1f);
		}
	}
}
