/*
 * At start, applies the inspector sorting layer and order, then schedules ChangeMaterial to run at
 * once and every changeTiming seconds.
 */
using UnityEngine;

public class subParticles : MonoBehaviour {
    public string sortingLayerName;
    public int sortOrder;
    // Use this for initialization
    public Material[] fleeks;
    public float changeTiming;
    void Start()
    {

        GetComponent<Renderer>().sortingLayerName = sortingLayerName;
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = sortOrder;

        InvokeRepeating("ChangeMaterial", 0f, changeTiming);


    }


    void ChangeMaterial()
    {
        // Chooses among all fleeks materials, since the upper bound of the int Random.Range is
        // exclusive.
        GetComponent<ParticleSystem>().GetComponent<Renderer>().material = fleeks[Random.Range(0, fleeks.Length)];
    }
}
