/*
 * Fires a straight auto-attack shot that moves each frame along or against its local forward, as
 * the player's camera mode decides at spawn, and raycasts over its next step to find a hit.
 * Minions and bosses receive a message, and in multiplayer a player instance takes damageForMp
 * plus the passive with damageForPassive. Each of these hits destroys the shot.
 */
using UnityEngine;

public class MetakAA_BezPauze : MonoBehaviour
{
		private Transform myTransform; // The transform of this object
		/// <summary>
		/// Static and overwritten in Start, so the 34 initializer only holds until the first shot
		/// starts, and the last shot to start sets the speed for all of them.
		/// </summary>
		public static float ProjectileSpeed = 34f;
		public Transform target;
		private bool frontView;
	 public Passive passive;
	 public float damageForPassive;
	 public PlayerCtrl pc;
		public float damageForMp;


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

            if(MainMenu.multiplayerScene)
	            {
	            ProjectileSpeed = 80f + pc.speedFactorMPzaMetke;
	            }
	            else
	            {
				ProjectileSpeed = 40f;
	            }


		}

		void Update()
		{

		    RaycastHit theHit;

		// The ray is at least 2 units long: at 40 units/s and 60 fps the step is about 0.67, so
		// the ray still covers 2.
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
				collision.gameObject.SendMessage("smanjiEnergijuAutoAttackBezPauze");
				Destroy(gameObject);

		    }
			if(collision.gameObject.tag == "boss")
		    {
				collision.gameObject.SendMessage("PogodakSekire");
				Destroy(gameObject);

		    }
			if(MainMenu.multiplayerScene && collision.gameObject.name == "_PLAYER(Clone)")
		    {
				collision.gameObject.GetComponent<PlayerCtrl>().PogodakMetka(damageForMp);
				collision.gameObject.GetComponent<PlayerCtrl>().PrimenaPasiva(passive,damageForPassive);
				Destroy(gameObject);

		    }




	}

}
