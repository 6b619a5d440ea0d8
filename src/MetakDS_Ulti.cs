/*
 * Moves one shot of a fanned volley in world space along a yaw chosen from the player's
 * ultimateDesperadoTimer at spawn. It flies forward early in the volley and backward later. Each
 * frame it moves first, then raycasts along its own transform.forward, and a minion, boss or
 * player hit destroys the shot after passing the hit on.
 */
using UnityEngine;

public class MetakDS_Ulti : MonoBehaviour

{
		private Transform myTransform; // The transform of this object
		public static float ProjectileSpeed = 70f;

	    public PlayerCtrl pc;

		public Transform target;
		public float rot;
		/// <summary>
		/// Never assigned, so it stays 0, and the windows that pick it fly straight.
		/// </summary>
		private float rot1;
		private float rot2 = -15f;
		private float rot3 = -30f;
		private Quaternion dir;
		private bool paliNazad;

		private bool frontView;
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
	        paliNazad = false;
		}

		void Start()
		{
            if(MainMenu.multiplayerScene)
	            {
	            ProjectileSpeed = 100f + pc.speedFactorMPzaMetke;
	            }
	            else
	            {
				ProjectileSpeed = 88f;
	            }
	        
	        // At 1.33 or more the shot flies backward, along -forward rotated by rot.
	        if(pc.ultimateDesperadoTimer < 1.33f)
	        {
	        paliNazad = false;
	        }
	        else
	        {
	        paliNazad = true;
	        }
	        
	        // Windows map time to yaw: a timer of 0.9 falls in 0.74 to 1.04, so rot becomes -15
	        // and the shot veers 15 degrees left of world forward.
	        if(pc.ultimateDesperadoTimer < 0.74f && pc.ultimateDesperadoTimer > 0.44f)
	        {
	        rot = rot1;
	        }
	        if(pc.ultimateDesperadoTimer >= 0.74f && pc.ultimateDesperadoTimer < 1.04f)
	        {
	        rot = rot2;
	        }
	        if(pc.ultimateDesperadoTimer >= 1.04f && pc.ultimateDesperadoTimer < 1.34f)
	        {
	        rot = rot3;
	        }

	        // The second set repeats the same pattern 0.9765 later for the backward phase; a time
	        // outside every window leaves rot at its inspector value.
	        if(pc.ultimateDesperadoTimer < 1.7165f && pc.ultimateDesperadoTimer > 1.4165f)
	        {
	        rot = rot1;
	        }
	        if(pc.ultimateDesperadoTimer >= 1.7165f && pc.ultimateDesperadoTimer < 2.0165f)
	        {
	        rot = rot2;
	        }
	        if(pc.ultimateDesperadoTimer >= 2.0165f && pc.ultimateDesperadoTimer < 2.3165f)
	        {
	        rot = rot3;
	        }
	      
		}

		void Update()
		{


			float dist = ProjectileSpeed * Time.deltaTime;
            if(!paliNazad)
            {
	        dir = Quaternion.Euler (0, rot, 0);
			// Movement is in world space, so the shot's own rotation does not change its path.
			transform.position += dir * (Vector3.forward * dist);
			}
			else
			{
			        dir = Quaternion.Euler (0, rot, 0);
           			transform.position += dir * (-Vector3.forward * dist);
			
			}


		    RaycastHit theHit;

		if(Physics.Raycast (transform.position, transform.forward, out theHit, Mathf.Max (2f, ProjectileSpeed * Time.deltaTime)))
		            OnEnter(theHit.collider);



		}
		
		void OnEnter(Collider collision)
	{
			if(collision.gameObject.tag == "minion"||collision.gameObject.name == "BigMinion")
		    {
				collision.gameObject.SendMessage("PogodakMetka");
				Destroy(gameObject);
		    }
			if(collision.gameObject.tag == "boss")
		    {
				collision.gameObject.SendMessage("PogodakSekire");
				Destroy(gameObject);

		    }
			if(collision.gameObject.name == "_PLAYER(Clone)")
		    {
				collision.gameObject.GetComponent<PlayerCtrl>().PogodakMetka(damageForMp);
				Destroy(gameObject);

		    }




	}

}
