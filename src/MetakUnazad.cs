/*
 * Fires a fast shot that moves against its local forward when the player's camera is in front and
 * along it when the camera is behind, probing ahead each frame with a raycast. Minion and boss
 * hits send PogodakMetka but leave the shot alive, so one shot can strike several targets. In
 * multiplayer a player hit deals damageForMp, applies the passive with a zero amount and destroys
 * the shot.
 */
using UnityEngine;

public class MetakUnazad : MonoBehaviour
{
		private Transform myTransform; // The transform of this object
		public static float ProjectileSpeed = 170f;
		public Transform target;
		private bool frontView;
        public Passive passive;
	    public PlayerCtrl pc;
        private MissionControl mc;
		public float damageForMp;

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
	            // Multiplayer speed is 122 plus the player's factor, below the 170 used otherwise.
	            ProjectileSpeed = 122f + pc.speedFactorMPzaMetke;
	            }
	            else
	            {
				ProjectileSpeed = 170f;
	            }


		}

		void Update()
		{

		    RaycastHit theHit;

		// At 170 units/s and 60 fps a step is about 2.83, past the 2-unit floor, so the ray length
		// tracks the speed.
		if(Physics.Raycast (transform.position, transform.forward, out theHit, Mathf.Max (2f, ProjectileSpeed * Time.deltaTime)))
		            OnEnter(theHit.collider);

			// Get Movement Vector
			float dist = ProjectileSpeed * Time.deltaTime;
			
			// Move the object
			if(frontView)
			{
			myTransform.Translate(-Vector3.forward * dist);
			}
			else
			{
			myTransform.Translate(Vector3.forward * dist);
			}
		}
		
		void OnEnter(Collider collision)
	{
			if(collision.gameObject.tag == "minion"||collision.gameObject.name == "BigMinion")
		    {
				collision.gameObject.SendMessage("PogodakMetka");

		    }
			if(collision.gameObject.tag == "boss")
		    {
				collision.gameObject.SendMessage("PogodakMetka");

		    }
			if(MainMenu.multiplayerScene)
		    {
		        if(collision.gameObject.name == "_PLAYER(Clone)")
		            {
				collision.gameObject.GetComponent<PlayerCtrl>().PogodakMetka(damageForMp);
				collision.gameObject.GetComponent<PlayerCtrl>().PrimenaPasiva(passive,0);
				Destroy(gameObject);
                    }

		    }




	}

}
