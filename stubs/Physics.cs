// Stand-in for the Unity engine's 2D physics queries: Collider2D, BoxCollider2D and Physics2D,
// over the enabled colliders of active objects. A switched-off collider's box is empty (zero
// size, at the origin), as in Unity.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public Bounds bounds { get { return enabled && gameObject.activeInHierarchy ? Box () : new Bounds (); } }
		protected virtual Bounds Box () { return new Bounds (new Vector3 (transform.position.x, transform.position.y), new Vector3 (0, 0)); }
		internal bool OverlapPoint (Vector2 p) { return bounds.Contains (new Vector3 (p.x, p.y)); }
	}

	// Its box: size scaled by the transform, centred on the transform's position (z left out).
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);

		protected override Bounds Box ()
		{
			Vector3 s = transform.localScale;
			return new Bounds (new Vector3 (transform.position.x, transform.position.y), new Vector3 (size.x * Math.Abs (s.x), size.y * Math.Abs (s.y)));
		}
	}

	public static class Physics2D
	{
		// The collider at the point within the layer mask; where several are, the lowest z wins.
		public static Collider2D OverlapPoint (Vector2 point, int layerMask = -1)
		{
			return OverlapPointAll (point, layerMask).FirstOrDefault ();
		}

		public static Collider2D[] OverlapPointAll (Vector2 point, int layerMask = -1)
		{
			return Engine.objects.Where (g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
				.SelectMany (g => g.components.OfType<Collider2D> ())
				.Where (c => c.enabled && c.OverlapPoint (point))
				.OrderBy (c => c.transform.position.z).ToArray ();
		}
	}
}
