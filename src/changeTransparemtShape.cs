/*
 * Swaps its sprite to allsprites[id] and replaces its PolygonCollider2D, so a new collider is
 * added for the new sprite; id must be valid for allsprites.
 */
using UnityEngine;

public class changeTransparemtShape : MonoBehaviour
{
    public Sprite[] allsprites;

    void Awake()
    {

	}
    void OnEnable()
    {

    }

    void Start()
    {

    }

    void Update()
    {
		
	}

	public void ChanhgeMaskedObjectShape(int id)
    {
		GetComponent<SpriteRenderer> ().sprite = allsprites [id];
		Destroy (GetComponent("PolygonCollider2D"));
		gameObject.AddComponent<PolygonCollider2D>();
	}
}
