/*
 * Shifts an object sideways and vertically with the track's curve. Each frame it measures the
 * distance from its parent to whichever static camera PlayerCtrl reports as active. It then places
 * the object at its starting local position plus the Krivine Offset scaled by the square of that
 * distance over 100.
 */
using UnityEngine;

public class ParticleCurving : MonoBehaviour
{


		private float distance;
		Vector3 vPos;
		Krivine krivine;
		Vector3 startCenter;
		PlayerCtrl pc;
		// Use this for initialization
		void Start ()
		{
				startCenter = transform.localPosition;
				krivine = FindObjectOfType (typeof(Krivine)) as Krivine;
				pc = GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerCtrl> ();

		}

		// Update is called once per frame
		void Update ()
		{
				vPos = transform.parent.position;
				if (!pc.KameraPozadi) {
						distance = Vector3.Distance (pc.MainCameraStatic.transform.position, vPos); 

				} else {
						distance = Vector3.Distance (pc.BackCameraStatic.transform.position, vPos); 

				}

				// At a distance of 200, f is 2, so the shift is four times Offset; at distance 0
				// the object sits back on startCenter.
				float f = distance / 100;
				if (!pc.KameraPozadi) {
						vPos = new Vector3 (krivine.Offset.x * (f) * (f), krivine.Offset.y * (f) * (f), 0);
				} else {
						// The back camera looks the other way, so only the x shift changes sign.
						vPos = new Vector3 (-krivine.Offset.x * (f) * (f), krivine.Offset.y * (f) * (f), 0);
				}
				transform.localPosition = vPos + startCenter;
		}
}
