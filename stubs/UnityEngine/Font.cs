// Stand-in for the Unity engine (UnityEngine): Font (a named asset only).

namespace UnityEngine {
	public class Font : Object {
	}
}
