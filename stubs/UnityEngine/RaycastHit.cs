// Stand-in for the Unity engine (UnityEngine): the RaycastHit struct.

namespace UnityEngine {
	public struct RaycastHit {
		internal Collider m_Collider;
		internal float m_Distance;
		internal Vector3 point;

		public Collider collider { get { return m_Collider; } }
		public float distance { get { return m_Distance; } }
		public Transform transform { get { return m_Collider != null ? m_Collider.transform : null; } }
	}
}
