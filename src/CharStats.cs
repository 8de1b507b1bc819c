/*
 * Each time the character is enabled, copies the outfit sprites stored in AppController onto its
 * renderers. A renderer changes only when its matching AppController flag is set, so unflagged
 * parts keep their current sprite.
 */
using UnityEngine;

public class CharStats : MonoBehaviour {

	public SpriteRenderer completeDress;
	public SpriteRenderer shirt;
	public SpriteRenderer skirts;
	public SpriteRenderer tights;
	public SpriteRenderer glasses;
	public SpriteRenderer shoes;
	public SpriteRenderer hair;

	public Sprite top;
	public Sprite down;

	void OnEnable () {

		if(AppController.isCompleteDress){

			completeDress.sprite = AppController.completeDress;		
		}

		if(AppController.isShirt){
			
			shirt.sprite = AppController.shirt;
		}

		if(AppController.isSkirt){
			
			skirts.sprite = AppController.skirts;
		}

		if(AppController.isTights){
			
			tights.sprite = AppController.tights;
		}

		if(AppController.isGlasses){
			
			glasses.sprite = AppController.glasses;
		}

		if(AppController.isShoes){
			
			shoes.sprite = AppController.shoes;
		}

		// Runs after the flag checks, so when AppController.completeDress and AppController.shirt
		// are both null it overrides any shirt sprite set above with the default top.
		if (AppController.completeDress == null && AppController.shirt == null) {
			shirt.sprite = top;
		}

		// Under the same condition the tights fall back to the default bottom sprite, even if
		// isTights assigned one at 95.
		if (AppController.completeDress == null && AppController.shirt == null) {
			tights.sprite = down;
		}

	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	
	}
}
