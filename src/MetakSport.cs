/*
 * Moves a slow shot straight, along or against its local forward as the player's camera mode
 * decides at spawn, and probes a fixed 2 units ahead each frame. A minion or BigMinion hit sends
 * UnistenjeMinjona, a boss hit sends PogodakMetka, and either hit destroys the shot.
 */
using UnityEngine;

public class MetakSport : MonoBehaviour
{
		private Transform myTransform; // The transform of this object
		/// <summary>
		/// Start leaves this alone. At 21 units/s and 60 fps a step is 0.35, well inside the 2-unit
		/// ray.
		/// </summary>
		public static float ProjectileSpeed = 21f;
		public Transform target;
		private bool frontView;
        private PlayerCtrl pc;
        private MissionControl mc;

		void Awake()
		{
			pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
			myTransform = transform; // Cache the transform for faster performance
	        if(pc.KameraPozadi)
	        {
	            frontView = false;
	        }
	        else
	        {
	            frontView = true;
	        }
		}

		void Start()
		{
		// Looks the player up again, as Awake already did.
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
        mc = pc.transform.GetComponent<MissionControl>();
		}

		void Update()
		{

		    RaycastHit theHit;

		if(Physics.Raycast (transform.position, frontView ? transform.forward : -transform.forward, out theHit, 2f))
		            OnEnter(theHit.collider);

			// Get Movement Vector
			float dist = ProjectileSpeed * Time.deltaTime;
			
			// Move the object
			if(frontView)
			{
			myTransform.Translate(Vector3.forward * dist);
			}
			else
			{
			myTransform.Translate(-Vector3.forward * dist);
			}
		}
		
		void OnEnter(Collider collision)
	{
			if(collision.gameObject.tag == "minion"||collision.gameObject.name == "BigMinion")
		    {
				collision.gameObject.SendMessage("UnistenjeMinjona");
				Destroy(gameObject);
                
		    }
			if(collision.gameObject.tag == "boss")
		    {
				collision.gameObject.SendMessage("PogodakMetka");
				Destroy(gameObject);

		    }




	}

}
