// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUISkin, GUIStyle): nothing is drawn;
// the buttons of a frame are kept, in screen coordinates, for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle [0];
	}

	public static class GUI
	{
		public delegate void WindowFunction (int id);

		// The buttons drawn this frame: their place on the screen (from its top left) and style.
		public static readonly List<(Rect rect, GUIStyle style)> buttons = new List<(Rect, GUIStyle)> ();
		static readonly Stack<Vector2> origins = new Stack<Vector2> ();
		static Vector2 origin;

		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			origins.Push (origin);
			origin = new Vector2 (origin.x + clientRect.x, origin.y + clientRect.y);
			func (id);
			origin = origins.Pop ();
			return clientRect;
		}

		// The scroll position, clamped so that the view stays within the content.
		public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			scrollPosition.x = Mathf.Clamp (scrollPosition.x, 0, System.Math.Max (0, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp (scrollPosition.y, 0, System.Math.Max (0, viewRect.height - position.height));
			origins.Push (origin);
			origin = new Vector2 (origin.x + position.x + viewRect.x - scrollPosition.x, origin.y + position.y + viewRect.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView () { origin = origins.Pop (); }

		// True when the first touch is lifted over the button.
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect onScreen = new Rect (origin.x + position.x, origin.y + position.y, position.width, position.height);
			buttons.Add ((onScreen, style));
			if (Input.touchCount == 0 || Input.GetTouch (0).phase != TouchPhase.Ended) {
				return false;
			}
			Vector2 p = Input.GetTouch (0).position;
			return onScreen.Contains (new Vector2 (p.x, Screen.height - p.y));
		}
	}
}
