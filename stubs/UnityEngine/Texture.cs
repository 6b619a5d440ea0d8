// Stand-in for the Unity engine (UnityEngine): Texture (a named asset only; the host names it).

namespace UnityEngine {
	public class Texture : Object {
		public Texture() { }
	}
}
