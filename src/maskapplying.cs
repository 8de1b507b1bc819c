/*
 * Builds a masked copy of this object's sprite that shows only where the nug sprite is opaque.
 * CreateDummySprite reads the source and nug textures, allocates a new RGBA32 texture the size of
 * the nug texture, fills it through ApplyColorAuto and installs it as a new sprite. RemoveTexture
 * later makes that texture fully transparent. CreateDummySprite sets AppController.isMasked, which
 * changeItemColor checks before it calls RemoveTexture.
 */
using UnityEngine;

public class maskapplying : MonoBehaviour
{
	private bool isTextureApplied = false;
	Sprite originalSprite;
	public GameObject nail;
	public GameObject nug;
	SpriteRenderer nugSprite;
	Texture2D originalSpriteTexture;
	Texture2D maskedSpriteTexture;
	Texture2D nailTexture;

	void Awake ()
	{
		// Any nail value from the inspector is replaced by the parent, whose sprite supplies the
		// rect for the masked sprite.
		nail = gameObject.transform.parent.gameObject;
		nail.SetActive (true);
		nailTexture = nug.GetComponent<SpriteRenderer> ().sprite.texture;
		CreateDummySprite ();
	}

	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	void ApplyColorAuto ()
	{
		// Reads a block the size of the nug texture from the bottom-left of the source, so the
		// source must be at least that large and readable. Pixel i refers to the same x and y in
		// both arrays.
		Color[] colors = originalSpriteTexture.GetPixels (0, 0, nailTexture.width, nailTexture.height);

		Color[] columnsColor = nailTexture.GetPixels (0, 0, nailTexture.width, nailTexture.height);
		for (int i = 0; i < colors.Length; i++) {
			// Only fully transparent nug pixels cut the source, so partly transparent edges keep
			// the source alpha unchanged.
			if (	columnsColor [i].a==0) {
				colors [i].a = 0;

			}
		}
		isTextureApplied = true;
		
		maskedSpriteTexture.SetPixels (0, 0, nailTexture.width, nailTexture.height, colors);
		maskedSpriteTexture.Apply ();
	}

	public void CreateDummySprite ()
	{
		AppController.isMasked = true;
		 nailTexture = nug.GetComponent<SpriteRenderer> ().sprite.texture;
		originalSpriteTexture = gameObject.GetComponent<SpriteRenderer> ().sprite.texture;
		originalSprite = GetComponent<SpriteRenderer> ().sprite;
		Sprite nailSprite = nail.GetComponent<SpriteRenderer> ().sprite;
		nugSprite = nug.GetComponent<SpriteRenderer> ();
		int width = nailTexture.width;
		int height = nailTexture.height;
		maskedSpriteTexture = new Texture2D (width, height, TextureFormat.RGBA32, false);
		ApplyColorAuto ();
		// The rect is taken from the parent's sprite, with a centred pivot and 100 pixels per
		// unit.
		GetComponent<SpriteRenderer> ().sprite = Sprite.Create (maskedSpriteTexture, nailSprite.rect, new Vector2 (0.5f, 0.5f), 100f);

	}

	public void RemoveTexture ()
	{
		// Does nothing until ApplyColorAuto has run at least once.
		if (isTextureApplied) {
			Color[] colors = originalSpriteTexture.GetPixels (0, 0, nailTexture.width, nailTexture.height);
			for (int i = 0; i < colors.Length; i++) {
				// Every pixel becomes fully transparent, which hides the masked sprite but keeps
				// the texture in place.
				colors [i].a = 0;
			}
			maskedSpriteTexture.SetPixels (0, 0, nailTexture.width, nailTexture.height, colors);
			maskedSpriteTexture.Apply ();
		
		}
	}
		
}
