/*
 * Moves a fast shot straight each frame, backward in local space when the player's camera sits
 * behind, after probing its next step with a raycast. A minion or BigMinion hit sends
 * smanjiEnergijuAutoAttack, a boss hit sends PogodakSekire, and either hit destroys the shot.
 */
using UnityEngine;

public class MetakBrz : MonoBehaviour
{
		private Transform myTransform; // The transform of this object
		public static float ProjectileSpeed = 88f;
		public Transform target;
		private bool frontView;
        private PlayerCtrl pc;
        private MissionControl mc;

		void Awake()
		{
			pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
            mc = pc.transform.GetComponent<MissionControl>();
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

            if(MainMenu.multiplayerScene)
	            {
	            // Multiplayer speed is 100 plus the player's factor; because the field is static,
	            // it applies to every MetakBrz at once.
	            ProjectileSpeed = 100f + pc.speedFactorMPzaMetke;
	            }
	            else
	            {
				ProjectileSpeed = 88f;
	            }


		}

		void Update()
		{

		    RaycastHit theHit;

		// Example: at 100 units/s and 30 fps the step is about 3.33, so the ray reaches 3.33
		// rather than the 2-unit floor.
		if(Physics.Raycast (transform.position, frontView ? transform.forward : -transform.forward, out theHit, Mathf.Max (2f, ProjectileSpeed * Time.deltaTime)))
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
				collision.gameObject.SendMessage("smanjiEnergijuAutoAttack");
				Destroy(gameObject);
                
		    }
			if(collision.gameObject.tag == "boss")
		    {
				collision.gameObject.SendMessage("PogodakSekire");
				Destroy(gameObject);

		    }




	}

}
