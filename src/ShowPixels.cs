using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Reveals or hides a sprite in horizontal bands through a writable copy of its texture. The source
/// texture must be readable for GetPixels.
/// </summary>
public class ShowPixels : MonoBehaviour
{

    private Sprite originalSprite;
    private Texture2D originalSpriteTexture;
    private Texture2D originalTextureDummy;
    private Texture2D maskedTexture;
    private Color[] colorPixel;
    public  int constIncrement=5;
    public bool WantToEmpty;
   
    float jump, i = 0;
    void Awake()
    {

    }

    void OnEnable()
    {
        // false starts transparent for filling in. true starts fully visible with i at the top,
        // ready for PixelbyPixelReverse.
        if (!WantToEmpty)
        {
            CreateDummySprite();
        }
        else
        {
            CreateDummySpriteWithSprite();
            i = maskedTexture.height;
        }
        // Integer division: a height of 512 with constIncrement 5 gives 102 rows per step, so five
        // steps end at row 510.
        jump = maskedTexture.height / constIncrement;
    }

    /// <summary>
    /// Rebuilds the reveal texture from the sprite just put on the renderer; the bands start over.
    /// </summary>
    public void changeTexture()
    {
        i = 0;
        OnEnable();
    }

    public void CreateDummySprite()
    {
        originalSprite = GetComponent<SpriteRenderer>().sprite;
        originalSpriteTexture = originalSprite.texture;

        int textureWidth = originalSpriteTexture.width;
        int textureHeight = originalSpriteTexture.height;

        originalTextureDummy = new Texture2D(textureWidth, textureHeight, TextureFormat.RGBA32, false);
        Color[] pixels = originalSprite.texture.GetPixels(0, 0, textureWidth, textureHeight);

        for (int i = 0; i < pixels.Length; i++)
        {
            // Only alpha is zeroed, so revealing just restores the original pixels.
            pixels[i].a = 0;
        }




        originalTextureDummy.SetPixels(pixels);
        originalTextureDummy.Apply();

        // The renderer now shows the copy, while originalSpriteTexture keeps the source pixels to
        // copy from.
        GetComponent<SpriteRenderer>().sprite = Sprite.Create(originalTextureDummy, originalSprite.rect, new Vector2(.5f, .5f), 100);

        maskedTexture = GetComponent<SpriteRenderer>().sprite.texture;

    }
    public void CreateDummySpriteWithSprite()
    {
        originalSprite = GetComponent<SpriteRenderer>().sprite;
        originalSpriteTexture = originalSprite.texture;

        int textureWidth = originalSpriteTexture.width;
        int textureHeight = originalSpriteTexture.height;

        originalTextureDummy = new Texture2D(textureWidth, textureHeight, TextureFormat.RGBA32, false);
        Color[] pixels = originalSprite.texture.GetPixels(0, 0, textureWidth, textureHeight);
        originalTextureDummy.SetPixels(pixels);
        originalTextureDummy.Apply();

        GetComponent<SpriteRenderer>().sprite = Sprite.Create(originalTextureDummy, originalSprite.rect, new Vector2(.5f, .5f), 100);

        maskedTexture = GetComponent<SpriteRenderer>().sprite.texture;

    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void LoadDumySpriteAndFiiling()
    {
        // Puts the source sprite back and rebuilds the transparent copy from it, so the fill can be
        // replayed.
        GetComponent<SpriteRenderer>().sprite = originalSprite;
        CreateDummySprite();
        StartFiling();
    }

    public void StartFiling()
    {
        StartCoroutine(Pixel());
    }

    public IEnumerator Pixel()
    {

        // Copies one band per frame from bottom to top; the last band takes only the rows left.
        for (float i = 0; i < maskedTexture.height; i += jump)
        {
            int rows = Mathf.Min((int)jump, maskedTexture.height - (int)i);
            colorPixel = originalSpriteTexture.GetPixels(0, (int)i, maskedTexture.width, rows);
            maskedTexture.SetPixels(0, (int)i, maskedTexture.width, rows, colorPixel);
            maskedTexture.Apply();
            yield return null;

        }
        StopCoroutine(Pixel());

    }

    /// <summary>
    /// Hides bands from the top down, one per frame, clearing alpha row by row: the jump rows
    /// below i, down to row 0.
    /// </summary>
    public IEnumerator PixelrReverse()
    {
        for (float i = maskedTexture.height; i > 0; i -= jump)
        {

            for (int x = (int)i - 1; x >= i - jump && x >= 0; x--)
            {
                colorPixel = originalSpriteTexture.GetPixels(0, x, maskedTexture.width, 1);
                for (int j = 0; j < colorPixel.Length; j++)
                {
                    colorPixel[j].a = 0;
                }
                maskedTexture.SetPixels(0, x, maskedTexture.width, 1, colorPixel);
            }


            maskedTexture.Apply();
            yield return null;

        }

    }



    /// <summary>
    /// Call once per step: reveals jump rows from i and skips rows at or above the texture height.
    /// </summary>
    public void PixelbyPixel()
    {
        if (i <= maskedTexture.height)
        {
            for (int x = (int)i; x < jump + i; x++)
            {
                if (x < maskedTexture.height)
                {
                    colorPixel = originalSpriteTexture.GetPixels(0, x, maskedTexture.width, 1);
                    maskedTexture.SetPixels(0, x, maskedTexture.width, 1, colorPixel);

                }


            }
            maskedTexture.Apply();
            i = i + jump;


        }
    }

    /// <summary>
    /// Call once per step: hides the jump rows below i, skipping rows at or above the texture
    /// height, and stops once i is 5 or less.
    /// </summary>
    public void PixelbyPixelReverse()
    {
        if (i > 5)
        {
            for (float j = Mathf.Min((int)i, maskedTexture.height) - 1; j >= i - jump; j--)
            {
                colorPixel = originalSpriteTexture.GetPixels(0, (int)j, maskedTexture.width, 1);
                for (int k = 0; k < colorPixel.Length; k++)
                {
                    colorPixel[k].a = 0;
                }
                maskedTexture.SetPixels(0, (int)j, maskedTexture.width, 1, colorPixel);

            }
            maskedTexture.Apply();
            i = i - jump;

        }
    }
}
