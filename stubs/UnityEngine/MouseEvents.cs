// Stand-in for the Unity engine (UnityEngine): OnMouseDown/Over/Up/UpAsButton for the collider under the mouse.

namespace UnityEngine {
	internal static class MouseEvents {
		static GameObject pressed;

		/// <summary>Once a frame, after Input.BeginFrame and before Update.</summary>
		internal static void Process() {
			Collider c = Pick(Input.mousePosition);
			GameObject over = c != null ? c.gameObject : null;
			if (Input.GetMouseButtonDown(0)) {
				pressed = over;
				if (over != null) over.Send("OnMouseDown");
			}
			if (over != null) over.Send("OnMouseOver");
			if (Input.GetMouseButtonUp(0) && pressed != null) {
				pressed.Send("OnMouseUp");
				if (over == pressed) pressed.Send("OnMouseUpAsButton");
				pressed = null;
			}
		}

		/// <summary>Closest collider hit by the rays of all enabled cameras through a pixel.</summary>
		static Collider Pick(Vector3 screen) {
			Collider best = null;
			float distance = float.PositiveInfinity;
			RaycastHit hit;
			foreach (Camera cam in Engine.Active<Camera>())
				if (Physics.Raycast(cam.ScreenPointToRay(screen), out hit) && hit.distance < distance) {
					best = hit.collider;
					distance = hit.distance;
				}
			return best;
		}

		/// <summary>For the host's tap: a pixel where the mouse picks a collider of go or of its children.</summary>
		internal static bool ScreenPointOf(GameObject go, out Vector3 screen) {
			Vector3 min, max;
			foreach (Camera cam in Engine.Active<Camera>())
				foreach (Collider c in Engine.Active<Collider>()) {
					if (!c.enabled || !Under(c.transform, go.transform)) continue;
					c.Bounds(out min, out max);
					Vector3 s = cam.WorldToScreenPoint((min + max) * 0.5f);
					screen = new Vector3(s.x, s.y, 0f);
					if (s.z <= 0 || s.x < 0 || s.y < 0 || s.x >= Screen.width || s.y >= Screen.height) continue;
					Collider hit = Pick(screen);
					if (hit != null && Under(hit.transform, go.transform)) return true;
				}
			screen = Vector3.zero;
			return false;
		}

		static bool Under(Transform t, Transform root) {
			for (; t != null; t = t.parent)
				if (t == root) return true;
			return false;
		}
	}
}
