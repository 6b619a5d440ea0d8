// Stand-in for the Unity engine (UnityEngine): the Ray struct.

namespace UnityEngine {
	public struct Ray {
		internal Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = Vector3.Normalize(direction);
		}
	}
}
