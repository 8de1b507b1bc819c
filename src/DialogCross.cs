/*
 * Works as a close button: enabling it hides the gm1 objects, and a click hides the gm objects,
 * shows gm1 again and re-enables the 2D collider on col.
 */
using UnityEngine;

public class DialogCross : MonoBehaviour {

public GameObject[] gm;
public GameObject[] gm1;
public GameObject col;

	void OnEnable()
	{
		for(int i=0;i<gm1.Length;i++)
			{
				gm1[i].SetActive(false);
			}
	}
	void Start () {
	
	}
	
	void Update () {
	
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			for(int i=0;i<gm.Length;i++)
			{
				gm[i].SetActive(false);
			}
			for(int i=0;i<gm1.Length;i++)
			{
				gm1[i].SetActive(true);
			}
			col.GetComponent<Collider2D>().enabled=true;
			
		}
	}
}
