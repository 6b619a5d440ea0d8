/*
 * Moves an auto-attack shot straight each frame, along or against its local forward depending on
 * the player's camera mode, and reacts to the first hit found by a raycast over its next step.
 * Minions and bosses get a message, while in multiplayer another player instance takes damageForMp
 * and the passive with a zero amount. Each of these hits destroys the shot.
 */
using UnityEngine;

public class MetakAA : MonoBehaviour
{
		private Transform myTransform; // The transform of this object
		/// <summary>
		/// Static, so the value set in Start is shared by every MetakAA, including shots already in
		/// flight.
		/// </summary>
		public static float ProjectileSpeed = 70f;
		public Transform target;
		private bool frontView;
        public Passive passive;
	 public PlayerCtrl pc;
		public float damageForMp;


		void Awake()
		{
		    pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
			myTransform = transform; // Cache the transform for faster performance
	        // Read once at spawn: with frontView false the shot flies along its local back.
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
	            ProjectileSpeed = 120f + pc.speedFactorMPzaMetke;
	            }
	            else
	            {
				ProjectileSpeed = 70f;
	            }


		}

		void Update()
		{

		    RaycastHit theHit;

		// The ray follows the way the shot moves, backward too, over at least its next step.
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
			// Only objects named exactly _PLAYER(Clone) count as players here.
			if(MainMenu.multiplayerScene && collision.gameObject.name == "_PLAYER(Clone)")
		    {
				collision.gameObject.GetComponent<PlayerCtrl>().PogodakMetka(damageForMp);
				collision.gameObject.GetComponent<PlayerCtrl>().PrimenaPasiva(passive,0);
				Destroy(gameObject);

		    }




	}

}
