// Stand-in for Unity's physics: axis-aligned boxes only. Bodies fall by gravity and move by their
// velocity, a solid body coming down on a solid box lands on it, triggers send enter, stay and exit;
// rays hit boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		/// <summary>
		/// RaycastHit here carries only the collider, unlike Unity's, which also gives the point,
		/// normal and distance.
		/// </summary>
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		internal static HashSet<KeyValuePair<Collider, Collider>> contacts = new HashSet<KeyValuePair<Collider, Collider>>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Colliders())
			{
				Vector3 min, max;
				Bounds(box, out min, out max);
				// Starting enter at 0 lets a ray whose origin is inside a box hit that box at
				// distance 0, unlike Unity, where a raycast does not detect colliders it starts
				// inside.
				float enter = 0, leave = float.MaxValue;
				if (Slab(ray.origin.x, ray.direction.x, min.x, max.x, ref enter, ref leave) && Slab(ray.origin.y, ray.direction.y, min.y, max.y, ref enter, ref leave)
					&& Slab(ray.origin.z, ray.direction.z, min.z, max.z, ref enter, ref leave) && enter < nearest)
				{
					nearest = enter;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Slab(float from, float along, float min, float max, ref float enter, ref float leave)
		{
			if (along == 0)
				return from >= min && from <= max;
			float a = (min - from) / along, b = (max - from) / along;
			enter = Math.Max(enter, Math.Min(a, b));
			leave = Math.Min(leave, Math.Max(a, b));
			return enter <= leave;
		}

		static List<BoxCollider> Colliders()
		{
			List<BoxCollider> found = new List<BoxCollider>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is BoxCollider && ((BoxCollider)c).enabled)
							found.Add((BoxCollider)c);
			return found;
		}

		static void Bounds(BoxCollider box, out Vector3 min, out Vector3 max)
		{
			Vector3 scale = box.transform.lossyScale;
			Vector3 center = box.transform.position + Vector3.Scale(box.center, scale);
			Vector3 half = Vector3.Scale(box.size, scale) * 0.5f;
			half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
			min = center - half;
			max = center + half;
		}

		static bool Overlap(Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax)
		{
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}

		// The Rigidbody that moves this collider: on its object or a parent.
		static Rigidbody Body(Component c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
				if (t.gameObject.rigidbody != null)
					return t.gameObject.rigidbody;
			return null;
		}

		internal static void Simulate()
		{
			float dt = Time.deltaTime;
			foreach (GameObject go in Engine.objects)
			{
				Rigidbody body = go.rigidbody;
				if (body == null || body.isKinematic || !go.activeInHierarchy)
					continue;
				if (body.useGravity)
					body.velocity.y -= 9.81f * dt;
				go.transform.position = go.transform.position + body.velocity * dt;
			}
			List<BoxCollider> all = Colliders();
			Rigidbody[] bodies = all.ConvertAll<Rigidbody>(Body).ToArray();
			foreach (BoxCollider a in all)
			{
				Rigidbody body = a.gameObject.rigidbody;
				if (a.isTrigger || body == null || body.isKinematic)
					continue;
				for (int j = 0; j < all.Count; j++)
				{
					BoxCollider b = all[j];
					if (b.isTrigger || bodies[j] == body)
						continue;
					Vector3 amin, amax, bmin, bmax;
					Bounds(a, out amin, out amax);
					Bounds(b, out bmin, out bmax);
					// Only landings are resolved: a solid body is lifted when its bottom is at
					// most one unit below the box top, and other overlaps stay, unlike Unity,
					// which separates colliders in any direction.
					if (!Overlap(amin, amax, bmin, bmax) || amin.y < bmax.y - 1)
						continue;
					Vector3 at = a.transform.position;
					at.y += bmax.y - amin.y;
					a.transform.position = at;
					if (body.velocity.y < 0)
						body.velocity.y = 0;
				}
			}
			Vector3[] mins = new Vector3[all.Count], maxs = new Vector3[all.Count];
			for (int i = 0; i < all.Count; i++)
				Bounds(all[i], out mins[i], out maxs[i]);
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					BoxCollider a = all[i], b = all[j];
					if (bodies[i] == bodies[j] || (!a.isTrigger && !b.isTrigger) || !Overlap(mins[i], maxs[i], mins[j], maxs[j]))
						continue;
					now.Add(a.id < b.id ? new KeyValuePair<Collider, Collider>(a, b) : new KeyValuePair<Collider, Collider>(b, a));
				}
			foreach (KeyValuePair<Collider, Collider> pair in now)
				Touch(pair, contacts.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (KeyValuePair<Collider, Collider> pair in contacts)
				if (!now.Contains(pair) && all.Contains((BoxCollider)pair.Key) && all.Contains((BoxCollider)pair.Value))
					Touch(pair, "OnTriggerExit");
			contacts = now;
		}

		static void Touch(KeyValuePair<Collider, Collider> pair, string message)
		{
			if (!pair.Key.destroyed && !pair.Value.destroyed)
				Engine.Send(pair.Key.gameObject, message, pair.Value);
			if (!pair.Key.destroyed && !pair.Value.destroyed)
				Engine.Send(pair.Value.gameObject, message, pair.Key);
		}
	}
}
