/*
 * On click, spawns a copy of stone, parents it to mainGem and centres it on mainGem, with
 * particles and sound if enabled.
 */
using UnityEngine;

public class instantiateStoneOnGem : MonoBehaviour
{

	public GameObject stone;
	public Transform mainGem;
	private GameObject newStone;
	
	void Start ()
	{

		
	}

	void Update ()
	{
		

	}

	public void InstantiateStone()
	{
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Play ();
		}
		ShowParticles.ClickCall (transform.position);
		newStone = Instantiate (stone, new Vector3 (0, 0.8f, 0), Quaternion.identity);

		newStone.transform.parent = mainGem;
		// This overwrites the spawn position passed to Instantiate, so each stone ends at
		// mainGem's local origin.
		newStone.transform.localPosition = new Vector3 (0, 0, 0);
	}
}
