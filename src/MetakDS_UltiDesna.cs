/*
 * Moves one shot of a fanned volley in world space, with a yaw of 0, 15 or 30 degrees to the right
 * picked from the player's ultimateDesperadoTimer at spawn. The shot flies forward while the timer
 * is below 1.33 and backward from then on. Each frame it moves, then raycasts along its
 * transform.forward. A minion or boss hit destroys it, and so does a player hit in multiplayer.
 */
using UnityEngine;

public class MetakDS_UltiDesna : MonoBehaviour

{
		private Transform myTransform; // The transform of this object
		public static float ProjectileSpeed = 70f;

	   public PlayerCtrl pc;

		public Transform target;
		public float rot;
		/// <summary>
		/// Left at its default 0, so its windows give a straight path.
		/// </summary>
		private float rot1;
		/// <summary>
		/// Positive yaw turns right about the world Y axis.
		/// </summary>
		private float rot2 = 15f;
		private float rot3 = 30f;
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
            // ProjectileSpeed is static, so this sets the speed of every MetakDS_UltiDesna in
            // flight.
            if(MainMenu.multiplayerScene)
	            {
	            ProjectileSpeed = 100f + pc.speedFactorMPzaMetke;
	            }
	            else
	            {
				ProjectileSpeed = 88f;
	            }
	        
	        if(pc.ultimateDesperadoTimer < 1.33f)
	        {
	        paliNazad = false;
	        }
	        else
	        {
	        paliNazad = true;
	        }
	        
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

	        if(pc.ultimateDesperadoTimer < 1.7165f && pc.ultimateDesperadoTimer > 1.4165f)
	        {
	        rot = rot1;
	        }
	        // Example: a timer of 1.8 lies in 1.7165 to 2.0165, so rot is 15, and since 1.8 is at
	        // least 1.33 the shot moves along -forward turned 15 degrees.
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
			transform.position += dir * (Vector3.forward * dist);
			}
			else
			{
			        dir = Quaternion.Euler (0, rot, 0);
           			transform.position += dir * (-Vector3.forward * dist);
			
			}


		    RaycastHit theHit;

		// The ray length floors at 2: at 88 units/s and 60 fps a step is about 1.47.
		if(Physics.Raycast (transform.position, transform.forward, out theHit, Mathf.Max (2f, ProjectileSpeed * Time.deltaTime)))
		            OnEnter(theHit.collider);



		}
		
		void OnEnter(Collider collision)
	{
			if(collision.gameObject.tag == "minion" || collision.gameObject.name == "BigMinion")
		    {
				collision.gameObject.SendMessage("PogodakMetka");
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
				Destroy(gameObject);

		    }




	}

}
