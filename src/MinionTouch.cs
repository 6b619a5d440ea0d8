using UnityEngine;

/// <summary>
/// While touch is on, a tap on this object's collider sends DodirnutMinion to it, or
/// DodirnutPlayer on a racer.
/// </summary>
public class MinionTouch : MonoBehaviour {

	private PlayerCtrl pc;
	private Ray ray;

	public bool detektuje;

	void Start ()
	{
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
	}

	public void ukljuciTouch()
	{
		detektuje = true;
	}

	public void iskljuciTouch()
	{
		detektuje = false;
	}

	void Update ()
	{
		if(detektuje && Input.GetMouseButtonDown(0))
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

			if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject)
			{
				gameObject.SendMessage(GetComponent<PlayerCtrl>() ? "DodirnutPlayer" : "DodirnutMinion");
			}
		}
	}
}
