// Stand-in for the Unity engine (UnityEngine): the Rect struct (GUI rectangles, y grows downward).
using System.Globalization;

namespace UnityEngine {
	public struct Rect {
		float m_x, m_y, m_width, m_height;

		public Rect(float x, float y, float width, float height) {
			m_x = x; m_y = y; m_width = width; m_height = height;
		}

		internal float x { get { return m_x; } set { m_x = value; } }
		internal float y { get { return m_y; } set { m_y = value; } }
		internal float width { get { return m_width; } set { m_width = value; } }
		internal float height { get { return m_height; } set { m_height = value; } }
		internal float xMin { get { return m_x; } }
		internal float yMin { get { return m_y; } }
		internal float xMax { get { return m_x + m_width; } }
		internal float yMax { get { return m_y + m_height; } }

		internal bool Contains(Vector2 point) {
			return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", m_x, m_y, m_width, m_height);
		}
	}
}
