/*
 * Offsets this object from its starting local position by the Krivine Offset times the square of
 * its parent's z separation from the active camera, divided by 100. It uses the non-static cameras
 * and only the z axis. With the front camera, x is negated; with the back camera, y is negated
 * instead.
 */
using UnityEngine;

public class ParticleCurvingEnergyBall : MonoBehaviour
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
						// Only z counts, so sideways distance adds nothing: a z gap of 300 gives f
						// = 3 and nine times Offset.
						distance = Mathf.Abs (pc.MainCamera.transform.position.z - vPos.z); 

				} else {
						distance = Mathf.Abs (pc.BackCamera.transform.position.z - vPos.z); 

				}

				float f = distance / 100;
				if (!pc.KameraPozadi) {
						vPos = new Vector3 (-krivine.Offset.x * (f) * (f), krivine.Offset.y * (f) * (f), 0);
				} else {
						vPos = new Vector3 (krivine.Offset.x * (f) * (f), -krivine.Offset.y * (f) * (f), 0);
				}

				transform.localPosition = vPos + startCenter;

		}
}
