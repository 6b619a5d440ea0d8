using UnityEngine;

/// <summary>
/// Script of the "w_Gaia_touchSine" lane picker, shown while Gaia aims: a tap on one of its lane
/// colliders (children) picks that lane and starts the teleport or the beam.
/// </summary>
public class Gaia_TouchSine : MonoBehaviour {

	private PlayerCtrl pc;
	private Ray ray;

	void Start ()
	{
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
	}

	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(!pc.KameraPozadi)
			{
				ray = pc.MainCameraStatic.ScreenPointToRay(Input.mousePosition); //camera
			}
			else
			{
				ray = pc.BackCameraStatic.ScreenPointToRay(Input.mousePosition); //camera
			}

			RaycastHit hit;

			if(Physics.Raycast(ray, out hit) && hit.collider.transform.parent == transform)
			{
				// Lanes 1-4 lie 4.032 apart from x -5.567297: -5.567297, -1.535296, 2.496704,
				// 6.528706.
				pc.pritisnutaSina = (int)Mathf.Round((hit.collider.transform.position.x + 5.567297f) / 4.032f) + 1;
				pc.GayaAbilityMeta();
			}
		}
	}
}
