/*
 * While detektuje is on (switched by ukljuciTouch and iskljuciTouch), this moves the capsule
 * collider's center every frame to follow the Krivine offset. The offset is scaled by the square
 * of the active camera's distance divided by 100, and x is mirrored for the back camera. On a
 * mouse press it casts a ray from that camera, up to 100 units, and sends "DodirnutBoss" when the
 * capsule is the collider hit.
 */
using UnityEngine;

public class Boss_ModifiedCapsuleCollider : MonoBehaviour {

	private PlayerCtrl pc;
	private Krivine krivine;
	private Vector3 startCenter;
	

	
	private float distance;
	
	private Ray ray;
	
	private Vector3 vPos;

	public bool detektuje;

	// Use this for initialization
	void Start () 
	{
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
		krivine = (Krivine) FindObjectOfType(typeof(Krivine));
		
		// The center is rebuilt every frame from this fixed start, so the offsets do not build up
		// over time.
		startCenter = transform.GetComponent<CapsuleCollider>().center;
	}
	
	public void ukljuciTouch()
	{
		detektuje = true;
	}
	
	public void iskljuciTouch()
	{
		detektuje = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(detektuje)
		{
			vPos = transform.position;
			
			if(!pc.KameraPozadi)
			{
				distance = Vector3.Distance(pc.MainCameraStatic.transform.position, vPos);
			}
			else
			{
				distance = Vector3.Distance(pc.BackCameraStatic.transform.position, vPos);
			}
			
			// At a distance of 50 the factor is 0.5 and the offset is scaled by 0.25; at 200 it is
			// scaled by 4.
			float distanceFactor = distance / 100f;
			
			if(!pc.KameraPozadi)
				vPos = new Vector3(krivine.Offset.x * distanceFactor * distanceFactor, krivine.Offset.y * distanceFactor * distanceFactor, 0);
			else
				vPos = new Vector3(-krivine.Offset.x * distanceFactor * distanceFactor, krivine.Offset.y * distanceFactor * distanceFactor, 0);
			
			transform.GetComponent<CapsuleCollider>().center = vPos + startCenter;
				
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

				// The click counts only when the collider hit is the CapsuleCollider on the hit
				// transform; hits on any other collider type are ignored.
				if(Physics.Raycast(ray, out hit, 100) && hit.collider == hit.transform.GetComponent<CapsuleCollider>())
				{
						hit.collider.gameObject.SendMessage("DodirnutBoss");
						
				}
			}
		}
	}
}
