/*
 * At start, applies the inspector's sorting layer name and order to the renderer on this object's
 * legacy ParticleEmitter.
 */
using UnityEngine;

public class SetparticleEmitter : MonoBehaviour {
    public string sortingLayerName;
    public int sortOrder;
    // Use this for initialization
    void Start () {

        GetComponent<ParticleEmitter>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;
		GetComponent<ParticleEmitter>().GetComponent<Renderer>().sortingOrder = sortOrder;
    }
}
