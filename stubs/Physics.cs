// Stand-in for Unity's 2D physics, not a physics engine: bodies move and turn by their velocities, with no
// gravity and no contact response; colliders count as boxes (axis-aligned, about the object's position) that
// report overlaps as collisions; joints only keep their settings. Written from what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public float mass = 1;
		public float gravityScale = 1;
		public Vector2 velocity;
		public float angularVelocity;

		public void AddForce(Vector2 force) => velocity += force / mass * 0.02f;
		public void AddTorque(float torque) => angularVelocity += torque / mass * 0.02f;
	}

	public abstract class Collider2D : Behaviour
	{
		// The collider's box in the world: min and max corners.
		internal abstract (Vector2 min, Vector2 max) Box();

		public bool OverlapPoint(Vector2 point)
		{
			var (min, max) = Box();
			// Edges count as inside here, unlike the strict overlap test in Step.
			return point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y;
		}

		internal (Vector2, Vector2) Around(Vector2 min, Vector2 max)
		{
			Vector2 p = transform.position, scale = transform.localScale;
			return (p + new Vector2(min.x * scale.x, min.y * scale.y), p + new Vector2(max.x * scale.x, max.y * scale.y));
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override (Vector2, Vector2) Box() => Around(size / -2, size / 2);
	}

	public class PolygonCollider2D : Collider2D
	{
		readonly List<Vector2[]> paths = new List<Vector2[]>();

		public int pathCount => paths.Count;

		public Vector2[] GetPath(int index) => paths[index];

		public void SetPath(int index, Vector2[] points)
		{
			while (paths.Count <= index)
				paths.Add(new Vector2[0]);
			paths[index] = points;
		}

		internal override (Vector2, Vector2) Box()
		{
			var points = paths.SelectMany(p => p).ToList();
			return Around(new Vector2(points.Min(p => p.x), points.Min(p => p.y)), new Vector2(points.Max(p => p.x), points.Max(p => p.y)));
		}
	}

	public class Joint2D : Behaviour
	{
		public Rigidbody2D connectedBody;
		public Vector2 connectedAnchor;
	}

	public class DistanceJoint2D : Joint2D
	{
		public float distance;
	}

	public class HingeJoint2D : Joint2D
	{
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct RaycastHit2D
	{
		public Vector2 point;
		public Collider2D collider;
		public Rigidbody2D rigidbody => collider?.gameObject.rigidbody2D;
		public Transform transform => collider?.transform;

		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class Physics2D
	{
		static IEnumerable<Collider2D> Colliders() => Engine.Objects.SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();

		// The nearest collider that the ray enters; one that holds the origin is passed over.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			var dir = direction / direction.magnitude;
			var hit = new RaycastHit2D();
			float nearest = float.MaxValue;
			foreach (var c in Colliders())
			{
				// Unity, with its default queriesStartInColliders, would instead report such a
				// collider, with the hit at the origin.
				if (c.OverlapPoint(origin))
					continue;
				var (min, max) = c.Box();
				float enter = 0, leave = float.MaxValue;
				foreach (var (o, d, lo, hi) in new[] { (origin.x, dir.x, min.x, max.x), (origin.y, dir.y, min.y, max.y) })
				{
					if (Math.Abs(d) < 1e-6f)
					{
						if (o < lo || o > hi)
							leave = -1;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					enter = Math.Max(enter, Math.Min(t1, t2));
					leave = Math.Min(leave, Math.Max(t1, t2));
				}
				if (enter <= leave && enter < nearest)
				{
					nearest = enter;
					hit = new RaycastHit2D { point = origin + dir * enter, collider = c };
				}
			}
			return hit;
		}

		// After the bodies have moved: overlapping colliders on different objects, one with a body, collide.
		internal static void Step()
		{
			foreach (var body in Engine.Objects.SelectMany(o => o.components.OfType<Rigidbody2D>()).ToList())
			{
				body.transform.position += (Vector3)(body.velocity * 0.02f);
				body.transform.angle += body.angularVelocity * 0.02f;
			}
			var colliders = Colliders().ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || (a.rigidbody2D == null && b.rigidbody2D == null))
						continue;
					var (minA, maxA) = a.Box();
					var (minB, maxB) = b.Box();
					// The comparisons are strict, so boxes that only share an edge don't collide.
					if (minA.x < maxB.x && minB.x < maxA.x && minA.y < maxB.y && minB.y < maxA.y)
					{
						now.Add((a, b));
						Engine.Collide(a, b, Engine.touching.Contains((a, b)) ? "OnCollisionStay2D" : "OnCollisionEnter2D");
					}
				}
			foreach (var (a, b) in Engine.touching)
				if (!now.Contains((a, b)))
					Engine.Collide(a, b, "OnCollisionExit2D");
			Engine.touching = now;
		}
	}
}
