// Stand-in for the Unity engine's rendering side: Camera, Screen, Texture2D with real pixels,
// Sprite, Renderer, SpriteRenderer, TextMesh and Resources. Nothing is drawn; the host reads the
// state. The game's art is missing, so Resources gives blank placeholder sprites.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static void SetResolution (int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	// An orthographic camera: orthographicSize world units from the screen's centre to its top.
	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5;

		/// <summary>
		/// The stub takes the first enabled Camera on an active object, in Engine.objects order;
		/// Unity's Camera.main instead looks for the camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return Engine.objects.Where (g => g.activeInHierarchy).Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled); } }

		float pixelsPerUnit { get { return Screen.height / 2f / orthographicSize; } }

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x - Screen.width / 2f) / pixelsPerUnit, c.y + (p.y - Screen.height / 2f) / pixelsPerUnit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 ((p.x - c.x) * pixelsPerUnit + Screen.width / 2f, (p.y - c.y) * pixelsPerUnit + Screen.height / 2f, p.z - c.z);
		}
	}

	public enum TextureFormat { ARGB32 = 5 }

	// A coordinate outside the texture is clamped to its edge.
	public class Texture2D : Object
	{
		readonly Color[] pixels;
		public int width { get; }
		public int height { get; }

		public Texture2D (int width, int height, TextureFormat format = TextureFormat.ARGB32, bool mipChain = false)
		{
			this.width = width;
			this.height = height;
			pixels = Enumerable.Repeat (new Color (1, 1, 1, 1), width * height).ToArray ();
		}

		int Index (int x, int y) { return Math.Clamp (y, 0, height - 1) * width + Math.Clamp (x, 0, width - 1); }
		public Color GetPixel (int x, int y) { return pixels [Index (x, y)]; }
		public void SetPixel (int x, int y, Color color) { pixels [Index (x, y)] = color; }

		public Color[] GetPixels (int x, int y, int blockWidth, int blockHeight)
		{
			Color[] block = new Color [blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++) {
				for (int i = 0; i < blockWidth; i++) {
					block [j * blockWidth + i] = GetPixel (x + i, y + j);
				}
			}
			return block;
		}

		public void SetPixels (Color[] colors) { Array.Copy (colors, pixels, pixels.Length); }
		/// <summary>
		/// Does nothing here; in Unity, Apply uploads the set pixels to the GPU.
		/// </summary>
		public void Apply () {}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		/// <summary>
		/// pivot and pixelsPerUnit are ignored here, unlike Unity.
		/// </summary>
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100)
		{
			return new Sprite { texture = texture, rect = rect, name = texture?.name };
		}
	}

	public class Renderer : Behaviour
	{
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public static class Resources
	{
		public static T Load<T> (string path) where T : Object
		{
			if (typeof (T) != typeof (Sprite)) {
				return null;
			}
			Sprite blank = Sprite.Create (new Texture2D (1, 1), new Rect (0, 0, 1, 1), new Vector2 (0.5f, 0.5f));
			blank.name = path;
			return (T)(Object)blank;
		}
	}
}
