// Stand-in for the Unity engine (UnityEngine): the perspective Camera (screen point to ray and back).

namespace UnityEngine {
	public class Camera : Behaviour {
		/// <summary>Vertical field of view in degrees.</summary>
		public float fieldOfView { get; set; } = 60f;

		/// <summary>Ray from the camera position through a pixel (origin bottom-left); the camera looks along +z.</summary>
		public Ray ScreenPointToRay(Vector3 position) {
			float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), w = h * Screen.width / Screen.height;
			Vector3 local = new Vector3((position.x / Screen.width * 2f - 1f) * w, (position.y / Screen.height * 2f - 1f) * h, 1f);
			return new Ray(transform.position, transform.rotation * local);
		}

		/// <summary>Pixel of a world point (origin bottom-left); z = depth along the camera's forward.</summary>
		internal Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), w = h * Screen.width / Screen.height;
			return new Vector3((l.x / (l.z * w) + 1f) * 0.5f * Screen.width, (l.y / (l.z * h) + 1f) * 0.5f * Screen.height, l.z);
		}
	}
}
