/*
 * At start, puts this particle system's renderer on the Scroller sorting layer, at order 8.
 */
using UnityEngine;

public class ParticleSortingLayer : MonoBehaviour {

	// Use this for initialization
	void Start () {

		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "Scroller";
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 8;
	}
}
