// Stand-in for the Unity engine (UnityEngine): Physics (raycasts over the scene's colliders, trigger enter checks).
using System.Collections.Generic;

namespace UnityEngine {
	public static class Physics {
		static HashSet<(Collider, Collider)> pairs = new HashSet<(Collider, Collider)>();

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) {
			RaycastHit hit;
			return Raycast(new Ray(origin, direction), out hit, maxDistance);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}

		/// <summary>Closest hit; triggers count, layer 2 and a collider holding the origin do not.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float d;
			foreach (Collider c in Engine.Active<Collider>()) {
				if (!c.enabled || c.gameObject.layer == 2 || c.Contains(ray.origin) || !c.Intersect(ray, out d)) continue;
				if (d > maxDistance || (hitInfo.m_Collider != null && d >= hitInfo.m_Distance)) continue;
				hitInfo.m_Collider = c;
				hitInfo.m_Distance = d;
				hitInfo.point = ray.origin + ray.direction * d;
			}
			return hitInfo.m_Collider != null;
		}

		/// <summary>Once a fixed step: OnTriggerEnter on both objects when a trigger's bounds start overlapping another collider's.</summary>
		internal static void StepTriggers() {
			List<Collider> all = new List<Collider>();
			foreach (Collider c in Engine.Active<Collider>())
				if (c.enabled) all.Add(c);
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			Vector3 a0, a1, b0, b1;
			foreach (Collider t in all) {
				if (!t.isTrigger) continue;
				t.Bounds(out a0, out a1);
				foreach (Collider o in all) {
					if (o.gameObject == t.gameObject || now.Contains((o, t))) continue;
					o.Bounds(out b0, out b1);
					if (a0.x > b1.x || b0.x > a1.x || a0.y > b1.y || b0.y > a1.y || a0.z > b1.z || b0.z > a1.z) continue;
					now.Add((t, o));
					if (pairs.Contains((t, o)) || pairs.Contains((o, t))) continue;
					t.gameObject.Send("OnTriggerEnter", o);
					o.gameObject.Send("OnTriggerEnter", t);
				}
			}
			pairs = now;
		}
	}
}
