// Engine stand-in (not Unity's code): 2D physics data and queries. There is no simulation: bodies keep
// what is set on them, AddForce changes velocity, and the host reports contacts by sending the collision
// and trigger messages. The queries test real geometry (circle and box colliders) on the masked layers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public const float step = 0.02f;
		public Vector2 velocity;
		public float angularVelocity, mass = 1;
		public bool isKinematic, fixedAngle;
		public void AddForce(Vector2 force) { velocity += force / mass * step; }
		public void AddTorque(float torque) { angularVelocity += torque / mass * step * Mathf.Rad2Deg; }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		// The outline in world space: a circle (centre, radius) or a polygon (corners).
		internal virtual Vector2[] Corners() { return null; }
		internal virtual float Radius() { return 0; }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		public Vector2 center;
		internal override float Radius() { Vector3 s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)); }
		internal Vector2 Centre() { return transform.TransformPoint(center); }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 center;
		internal override Vector2[] Corners()
		{
			float x = size.x / 2, y = size.y / 2;
			return new[] { new Vector2(-x, -y), new Vector2(x, -y), new Vector2(x, y), new Vector2(-x, y) }
				.Select(c => (Vector2)transform.TransformPoint(c + center)).ToArray();
		}
	}

	public class SpringJoint2D : Behaviour
	{
		public Rigidbody2D connectedBody;
		public Vector2 connectedAnchor;
	}

	public struct ContactPoint2D
	{
		public Vector2 point, normal;
	}

	/// <summary>What the host sends with OnCollisionEnter2D and the like: the other collider and the contact.</summary>
	public class Collision2D
	{
		public Collider2D collider;
		public ContactPoint2D[] contacts;
		public Collision2D(Collider2D other, Vector2 normal = default(Vector2))
		{
			collider = other;
			contacts = new[] { new ContactPoint2D { point = other.transform.position, normal = normal } };
		}
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody2D rigidbody { get { return collider.rigidbody2D; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 point, normal;
		public float fraction, distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody2D rigidbody { get { return collider == null ? null : collider.rigidbody2D; } }
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		static IEnumerable<Collider2D> Colliders(int mask)
		{
			return Host.sceneObjects.Where(go => go && !go.IsPrefab && go.activeInHierarchy && (mask & 1 << go.layer) != 0)
				.SelectMany(go => go.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
		}

		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int mask = -5) { return LinecastAll(start, end, mask).FirstOrDefault(); }
		public static RaycastHit2D[] LinecastAll(Vector2 start, Vector2 end, int mask = -5) { return Sweep(start, end - start, 0, mask); }

		public static RaycastHit2D CircleCast(Vector2 origin, float radius, Vector2 direction, float distance = Mathf.Infinity, int mask = -5)
		{
			return CircleCastAll(origin, radius, direction, distance, mask).FirstOrDefault();
		}
		public static RaycastHit2D[] CircleCastAll(Vector2 origin, float radius, Vector2 direction, float distance = Mathf.Infinity, int mask = -5)
		{
			return Sweep(origin, direction.normalized * Mathf.Min(distance, 1e5f), radius, mask);
		}

		public static int OverlapCircleNonAlloc(Vector2 point, float radius, Collider2D[] results, int mask = -5)
		{
			int n = 0;
			foreach (Collider2D c in Colliders(mask))
				if (n < results.Length && Cast(c, point, Vector2.zero, radius).HasValue) results[n++] = c;
			return n;
		}

		// Every collider a circle of the given radius touches moving from origin along path, nearest first.
		static RaycastHit2D[] Sweep(Vector2 origin, Vector2 path, float radius, int mask)
		{
			List<RaycastHit2D> hits = new List<RaycastHit2D>();
			foreach (Collider2D c in Colliders(mask))
			{
				Vector2 normal;
				float? t = Cast(c, origin, path, radius, out normal);
				if (t.HasValue)
					hits.Add(new RaycastHit2D { collider = c, fraction = t.Value, distance = t.Value * path.magnitude, normal = normal, point = origin + path * t.Value - normal * radius });
			}
			return hits.OrderBy(h => h.fraction).ToArray();
		}

		static float? Cast(Collider2D c, Vector2 origin, Vector2 path, float radius) { Vector2 n; return Cast(c, origin, path, radius, out n); }

		// The fraction of path at which a circle of radius r at origin first touches the collider.
		static float? Cast(Collider2D c, Vector2 origin, Vector2 path, float r, out Vector2 normal)
		{
			normal = Vector2.zero;
			CircleCollider2D circle = c as CircleCollider2D;
			if (circle != null) return CastCircle(circle.Centre(), circle.Radius() + r, origin, path, out normal);
			Vector2[] corners = c.Corners();
			if (corners == null) return null;
			if (Inside(corners, origin) || Enumerable.Range(0, corners.Length).Any(i => Distance(corners[i], corners[(i + 1) % corners.Length], origin) <= r)) return 0;
			float? best = null;
			for (int i = 0; i < corners.Length; i++)
			{
				Vector2 a = corners[i], b = corners[(i + 1) % corners.Length], edge = b - a;
				Vector2 outward = new Vector2(edge.y, -edge.x).normalized;
				if (Vector2.Dot(outward, corners.Aggregate(Vector2.zero, (s, p) => s + p) / corners.Length - a) > 0) outward = -outward;
				float? t = CastSegment(a + outward * r, b + outward * r, origin, path);
				if (t.HasValue && (!best.HasValue || t < best)) { best = t; normal = outward; }
				if (r > 0)
				{
					Vector2 n;
					t = CastCircle(a, r, origin, path, out n);
					if (t.HasValue && (!best.HasValue || t < best)) { best = t; normal = n; }
				}
			}
			return best;
		}

		static float? CastCircle(Vector2 centre, float r, Vector2 origin, Vector2 path, out Vector2 normal)
		{
			Vector2 f = origin - centre;
			normal = f.normalized;
			if (f.sqrMagnitude <= r * r) return 0;
			float a = path.sqrMagnitude, b = 2 * Vector2.Dot(f, path), k = f.sqrMagnitude - r * r, disc = b * b - 4 * a * k;
			if (a == 0 || disc < 0) return null;
			float t = (-b - Mathf.Sqrt(disc)) / (2 * a);
			if (t < 0 || t > 1) return null;
			normal = (origin + path * t - centre).normalized;
			return t;
		}

		static float? CastSegment(Vector2 a, Vector2 b, Vector2 origin, Vector2 path)
		{
			Vector2 e = b - a;
			float denom = path.x * e.y - path.y * e.x;
			if (Mathf.Abs(denom) < 1e-9f) return null;
			Vector2 d = a - origin;
			float t = (d.x * e.y - d.y * e.x) / denom, u = (d.x * path.y - d.y * path.x) / denom;
			return t >= 0 && t <= 1 && u >= 0 && u <= 1 ? t : (float?)null;
		}

		static float Distance(Vector2 a, Vector2 b, Vector2 p)
		{
			Vector2 e = b - a;
			float t = Mathf.Clamp01(Vector2.Dot(p - a, e) / e.sqrMagnitude);
			return Vector2.Distance(a + e * t, p);
		}

		static bool Inside(Vector2[] polygon, Vector2 p)
		{
			bool inside = false;
			for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
				if ((polygon[i].y > p.y) != (polygon[j].y > p.y) &&
					p.x < (polygon[j].x - polygon[i].x) * (p.y - polygon[i].y) / (polygon[j].y - polygon[i].y) + polygon[i].x)
					inside = !inside;
			return inside;
		}
	}
}
