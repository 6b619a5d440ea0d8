using UnityEngine;

/// <summary>
/// Straight-flying projectile that probes its next step (at least 2 units) ahead each frame and
/// removes itself on hitting a minion or boss.
/// </summary>
public class Metak : MonoBehaviour
{
		private Transform myTransform; // The transform of this object
		public static float ProjectileSpeed = 70f;
	    public GameObject Target;
		private bool frontView;
        private PlayerCtrl pc;

		void Awake()
		{
			// Needs exactly one object tagged "Player" with a PlayerCtrl in the scene when
			// spawned.
			pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
			myTransform = transform; // Cache the transform for faster performance
	        // Direction is fixed once here; changing the camera later does not turn shots already
	        // in flight.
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
		    Target = pc.Target;
            if(MainMenu.multiplayerScene)
	            {
	            // ProjectileSpeed is static, so this sets the speed of every live Metak, not only
	            // this one.
	            ProjectileSpeed = 140f;
	            }
	            else
	            {
				ProjectileSpeed = 70f;
	            }


		}

		void Update()
		{

		    RaycastHit theHit;

		// The ray is cast before moving, so a hit is checked from where the shot sat last frame,
		// along the way it flies.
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
			// Translate works in local space, so the back-camera shot flies opposite its own
			// forward axis.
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
