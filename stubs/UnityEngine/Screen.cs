// Stand-in for the Unity engine (UnityEngine): Screen (the host's 960x640 window).

namespace UnityEngine {
	public static class Screen {
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
	}
}
