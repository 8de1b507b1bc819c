// Stand-in for Unity's built-in components and assets: nothing is drawn or heard, but each keeps
// the real data (sprites, colours, collider bounds, animator parameters, texture pixels, PNG files).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingLayerID;
		public int sortingOrder;
		public Material material;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class ParticleSystem : Component { }

	public class ParticleEmitter : Component { }

	public class Material : Object { }

	public class AudioClip : Object { }

	// Plays no sound; it keeps what was asked of it.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	// Has no clips: it keeps the parameters the scripts set, and the host fires animation events
	// by name (GameObject.SendMessage). A trigger reads back as a bool that stays set.
	public class Animator : Behaviour
	{
		Dictionary<string, object> parameters = new Dictionary<string, object> ();
		public float speed = 1;

		public void SetTrigger (string name) { parameters [name] = true; }
		public void SetBool (string name, bool value) { parameters [name] = value; }
		public void SetInteger (string name, int value) { parameters [name] = value; }
		/// <summary>
		/// A name that was never set gives false from GetBool and 0 from GetInteger, and nothing is
		/// logged; Unity's Animator warns that the parameter does not exist.
		/// </summary>
		public bool GetBool (string name) { return parameters.TryGetValue (name, out var v) && v is bool b && b; }
		public int GetInteger (string name) { return parameters.TryGetValue (name, out var v) && v is int i ? i : 0; }

		internal override Component CloneFor (GameObject target)
		{
			var copy = (Animator)base.CloneFor (target);
			copy.parameters = new Dictionary<string, object> (parameters);
			return copy;
		}
	}

	public abstract class Collider2D : Behaviour
	{
		public Vector2 offset;

		protected abstract Vector2 LocalSize { get; }

		// World bounds on the object's z plane; empty (at the origin) while the collider is off,
		// as in Unity.
		public Bounds bounds {
			// Rotation is ignored, so a turned collider keeps its unturned box; Unity's bounds
			// enclose the rotated shape.
			get {
				if (!enabled || !gameObject.activeInHierarchy)
					return new Bounds ();
				var s = transform.lossyScale;
				var p = transform.position;
				return new Bounds (new Vector3 (p.x + offset.x * s.x, p.y + offset.y * s.y, p.z),
					new Vector3 (Math.Abs (LocalSize.x * s.x), Math.Abs (LocalSize.y * s.y), 0));
			}
		}

		public bool OverlapPoint (Vector2 point)
		{
			var b = bounds;
			return enabled && gameObject.activeInHierarchy
				&& point.x >= b.min.x && point.x <= b.max.x && point.y >= b.min.y && point.y <= b.max.y;
		}

		internal Vector2 SpriteSize ()
		{
			var r = GetComponent<SpriteRenderer> ();
			return r == null || r.sprite == null ? new Vector2 (1, 1) : (Vector2)r.sprite.bounds.size;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);

		protected override Vector2 LocalSize { get { return size; } }

		// Fits the sprite it is added to, as Unity does.
		internal override void OnAdded () { size = SpriteSize (); }
	}

	// Its shape is the bounds of its object's sprite.
	public class PolygonCollider2D : Collider2D
	{
		/// <summary>
		/// The size is read from the current sprite on every call, so swapping the sprite reshapes
		/// the collider; Unity builds the polygon's points when the collider is added and keeps
		/// them.
		/// </summary>
		protected override Vector2 LocalSize { get { return SpriteSize (); } }
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint (Vector2 point) { return Host.TopmostCollider (point); }
	}

	// An orthographic camera over the host's screen.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main {
			get {
				var go = GameObject.FindGameObjectWithTag ("MainCamera");
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}

		/// <summary>
		/// The camera's rotation is ignored, unlike Unity, so only its position and
		/// orthographicSize place the result.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			float halfHeight = orthographicSize, halfWidth = halfHeight * Screen.width / Screen.height;
			var c = transform.position;
			return new Vector3 (c.x + (p.x / Screen.width * 2 - 1) * halfWidth, c.y + (p.y / Screen.height * 2 - 1) * halfHeight, c.z + p.z);
		}

		public Vector3 ScreenToViewportPoint (Vector3 p) { return new Vector3 (p.x / Screen.width, p.y / Screen.height, p.z); }
	}

	public class Sprite : Object
	{
		Vector2 normalizedPivot;

		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public float pixelsPerUnit { get; private set; }

		public Bounds bounds {
			get {
				var size = new Vector3 (rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0);
				return new Bounds (new Vector3 ((0.5f - normalizedPivot.x) * size.x, (0.5f - normalizedPivot.y) * size.y, 0), size);
			}
		}

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, rect = rect, normalizedPivot = pivot, pixelsPerUnit = pixelsPerUnit };
		}
	}

	public class Texture : Object
	{
		public virtual int width { get { return 0; } }
		public virtual int height { get { return 0; } }
	}

	public enum TextureFormat { RGBA32 = 4 }

	// Pixels are kept row by row from the bottom, as Unity keeps them.
	public class Texture2D : Texture
	{
		int w, h;
		Color[] pixels;

		public Texture2D (int width, int height)
		{
			w = width;
			h = height;
			pixels = new Color[width * height];
		}

		/// <summary>
		/// The format and mipChain arguments are ignored and pixels are always kept as float
		/// Colors, so values set here read back unrounded, whereas an RGBA32 texture in Unity
		/// stores 8 bits per channel.
		/// </summary>
		public Texture2D (int width, int height, TextureFormat format, bool mipChain) : this (width, height) { }

		public override int width { get { return w; } }
		public override int height { get { return h; } }

		public Color[] GetPixels () { return (Color[])pixels.Clone (); }

		public Color[] GetPixels (int x, int y, int blockWidth, int blockHeight)
		{
			Check (x, y, blockWidth, blockHeight);
			var block = new Color[blockWidth * blockHeight];
			for (int row = 0; row < blockHeight; row++)
				Array.Copy (pixels, (y + row) * w + x, block, row * blockWidth, blockWidth);
			return block;
		}

		public void SetPixels (Color[] colors) { SetPixels (0, 0, w, h, colors); }

		public void SetPixels (int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			Check (x, y, blockWidth, blockHeight);
			if (colors.Length < blockWidth * blockHeight)
				throw new ArgumentException ("Array size must be at least width*height");
			for (int row = 0; row < blockHeight; row++)
				Array.Copy (colors, row * blockWidth, pixels, (y + row) * w + x, blockWidth);
		}

		void Check (int x, int y, int blockWidth, int blockHeight)
		{
			if (x < 0 || y < 0 || blockWidth < 0 || blockHeight < 0 || x + blockWidth > w || y + blockHeight > h)
				throw new ArgumentException ("Texture rectangle is out of bounds");
		}

		/// <summary>
		/// Apply does nothing here because reads come straight from the pixel array; in Unity it
		/// uploads the pixels to the GPU.
		/// </summary>
		public void Apply () { }

		// Nothing is rendered, so the screen reads as opaque black.
		public void ReadPixels (Rect source, int destX, int destY)
		{
			for (int y = destY; y < Math.Min (h, destY + (int)source.height); y++)
				for (int x = destX; x < Math.Min (w, destX + (int)source.width); x++)
					pixels [y * w + x] = new Color (0, 0, 0, 1);
		}

		public byte[] EncodeToPNG ()
		{
			var data = new byte[w * h * 4];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++) {
					var c = pixels [(h - 1 - y) * w + x];
					int i = (y * w + x) * 4;
					data [i] = ToByte (c.r);
					data [i + 1] = ToByte (c.g);
					data [i + 2] = ToByte (c.b);
					data [i + 3] = ToByte (c.a);
				}
			using (var stream = new MemoryStream ()) {
				new StbImageWriteSharp.ImageWriter ().WritePng (data, w, h, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
				return stream.ToArray ();
			}
		}

		public bool LoadImage (byte[] data)
		{
			// Undecodable data makes the decoder throw here, where Unity's LoadImage returns
			// false; a decoded image always returns true.
			var image = StbImageSharp.ImageResult.FromMemory (data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			w = image.Width;
			h = image.Height;
			pixels = new Color[w * h];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++) {
					int i = (y * w + x) * 4;
					pixels [(h - 1 - y) * w + x] = new Color (image.Data [i] / 255f, image.Data [i + 1] / 255f, image.Data [i + 2] / 255f, image.Data [i + 3] / 255f);
				}
			return true;
		}

		static byte ToByte (float v) { return (byte)Math.Round (Mathf.Clamp01 (v) * 255); }
	}
}
