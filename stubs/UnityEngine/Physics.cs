// Stand-in for the Unity engine (UnityEngine): colliders with simple bounds, rigid bodies and the ray
// test. Bounds are boxes around the object's position: a box collider's from its scale, a sphere's
// and a capsule's from Unity's default radius 0.5 (and height 2) scaled, a mesh collider's from the scale.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		internal virtual Vector3 HalfSize { get { Vector3 s = transform.localScale; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f; } }

		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }

		internal bool Overlaps(Collider o)
		{
			Vector3 d = transform.position - o.transform.position, a = HalfSize, b = o.HalfSize;
			return Math.Abs(d.x) <= a.x + b.x && Math.Abs(d.y) <= a.y + b.y && Math.Abs(d.z) <= a.z + b.z;
		}

		// Distance along the ray to the box, or -1 when it misses.
		internal float Hit(Ray ray)
		{
			Vector3 c = transform.position, h = HalfSize;
			float near = 0f, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-6f) { if (o[i] < lo[i] || o[i] > hi[i]) return -1f; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1f;
		}
	}

	public class BoxCollider : Collider { }
	public class MeshCollider : Collider { }

	public class SphereCollider : Collider
	{
		internal override Vector3 HalfSize { get { Vector3 s = transform.localScale; float r = 0.5f * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); return new Vector3(r, r, r); } }
	}

	public class CapsuleCollider : Collider
	{
		internal override Vector3 HalfSize { get { Vector3 s = base.HalfSize; return new Vector3(s.x, s.y * 2f, s.z); } }
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	// Forces change the velocity (a mass of 1), the velocity moves the body each fixed step.
	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;

		public void AddForce(Vector3 force) { if (!isKinematic) velocity = velocity + force * Time.deltaTime; }
		public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForce(force); }
		public void Sleep() { velocity = new Vector3(0, 0, 0); }
		public void WakeUp() { }
	}

	public static class Physics
	{
		// The nearest enabled collider of an active object on the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in Player.Colliders())
			{
				float t = c.Hit(ray);
				if (t >= 0 && t < best) { best = t; hitInfo.collider = c; }
			}
			return hitInfo.collider != null;
		}
	}
}
