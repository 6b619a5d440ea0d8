using UnityEngine;

/// <summary>
/// Camera shake: writing shake (seconds) shakes the camera around where it would be, dying down
/// as shake runs out.
/// </summary>
public class ShakeCAmera : MonoBehaviour {

	public float shake;

	private Vector3 pomeraj;

	void Update ()
	{
		// Last frame's offset is taken back first, so other camera moves are kept.
		transform.localPosition -= pomeraj;
		pomeraj = Vector3.zero;
		if(shake > 0)
		{
			pomeraj = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0) * shake * 0.7f;
			shake -= Time.deltaTime;
		}
		transform.localPosition += pomeraj;
	}
}
