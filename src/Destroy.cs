/*
 * Each frame, a click on this object's 2D collider finds every object tagged mainItem and destroys
 * them all in one pass.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {

    GameObject[] mainItems;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
      if(Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            mainItems = GameObject.FindGameObjectsWithTag("mainItem");

            for (int i = 0; i < mainItems.Length; i++)
            {
                Destroy(mainItems[i]);
            }
        }
	}
}
