// Stand-in for the Unity engine (UnityEngine): Input (the mouse, button 0 only; set by the host).

namespace UnityEngine {
	public static class Input {
		static Vector3 position;
		static bool heldSet, held, wasHeld, down, up;

		public static Vector3 mousePosition { get { return position; } }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		internal static bool GetMouseButtonUp(int button) { return button == 0 && up; }

		/// <summary>The host's mouse for the coming frames.</summary>
		internal static void SetMouse(Vector3 pos, bool isHeld) {
			position = pos;
			heldSet = isHeld;
		}

		/// <summary>Frame start: press and release edges from the held state.</summary>
		internal static void BeginFrame() {
			wasHeld = held;
			held = heldSet;
			down = held && !wasHeld;
			up = !held && wasHeld;
		}
	}
}
