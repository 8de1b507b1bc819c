using UnityEngine;

/// <summary>
/// Tapping this removes every object tagged mainItem in the scene, including ones not under this
/// object.
/// </summary>
public class Destroy : MonoBehaviour {

    GameObject[] des;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
      if(Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            des = GameObject.FindGameObjectsWithTag("mainItem");

            for (int i = 0; i < des.Length; i++)
            {
                Destroy(des[i]);
            }
        }
	}
}
