/*
 * Moves this object to the preset local position that AppController.crownSelected picks; that
 * index must be valid for GemPositions.
 */
using UnityEngine;

public class AllGemPositionsWithTheirItems : MonoBehaviour
{
	public Vector3[] GemPositions;

	void Start ()
	{
		
	}

	void Update ()
	{
		
	}

	public void ChangePositions()
	{
		gameObject.transform.localPosition = GemPositions [AppController.crownSelected];
	}
}
