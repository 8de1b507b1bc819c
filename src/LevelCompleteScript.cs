/*
 * Each frame, activates NextIconObj once the static hair, wings, eye and dress selection flags are
 * all true.
 */
using UnityEngine;

public class LevelCompleteScript : MonoBehaviour
{
	public GameObject NextIconObj;

	void Update ()
	{if(changeHair.isHairSelect && ChangeWings.isWingSelect && changeSprtieScripts.isEyeSelect && changeSprtieScripts.isDressSelect)
		{
			NextIconObj.SetActive (true);
		}
		
	}
}
