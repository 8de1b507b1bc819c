/*
 * Sets the sorting layer and order at start, then assigns a random fleeks material immediately and
 * every changeTiming seconds.
 */
using UnityEngine;

public class parentParticles : MonoBehaviour {

    public string sortingLayerName;
    public int sortOrder;
    // Use this for initialization
    public Material[] fleeks;
    public float changeTiming;
    void Start () {

        GetComponent<Renderer>().sortingLayerName = sortingLayerName;
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = sortOrder;

        InvokeRepeating("ChangeMaterial", 0f, changeTiming);


    }


	void ChangeMaterial()
    {
        // The int Random.Range excludes its upper bound, so every fleeks index can be picked.
        GetComponent<ParticleSystem>().GetComponent<Renderer>().material=fleeks[Random.Range(0,fleeks.Length)];
    }
}
