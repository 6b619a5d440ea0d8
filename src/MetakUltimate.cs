/*
 * Steers a homing shot each frame toward a point 1 unit above the player's target and moves it
 * forward along its new facing. The shot ends when the target is gone or when its 1.5-unit forward
 * ray hits a minion, a boss or, in multiplayer, a player. In multiplayer it also ends when it
 * comes within 3.5 units of a player target. Every hit calls pojavazlatnaPrasina.
 */
using UnityEngine;

public class MetakUltimate : MonoBehaviour
{
		private Transform myTransform; // The transform of this object
		public static float ProjectileSpeed = 40f;
	    public GameObject Target;
		public Vector3 pozicijaTargetaIznad;
		private bool frontView;
		public float damageForMp;
		public float udaljenost;
		public PlayerCtrl pc;
		void Awake()
		{
			pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
			myTransform = transform; // Cache the transform for faster performance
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
		    // Start reads Target.transform at once, so pc.Target has to be set when the shot
		    // spawns.
		    Target = pc.Target;
	        if(pc.KameraPozadi)
	        {
	            frontView = false;
	        }
	        else
	        {
	            frontView = true;
	        }
		    pozicijaTargetaIznad = new Vector3(Target.transform.position.x,Target.transform.position.y + 1f,Target.transform.position.z);
		}

		void Update()
		{
		// Checked first so the lines below can safely read Target.transform.
		if(Target == null) { Destroy(gameObject); return; }
		pozicijaTargetaIznad = new Vector3(Target.transform.position.x,Target.transform.position.y + 1f,Target.transform.position.z);

		    RaycastHit theHit;

		if(Physics.Raycast (transform.position, transform.forward, out theHit, 1.5f))
		            OnEnter(theHit.collider);

			// Move the object
			if(frontView)
			{
			            // Both branches steer and move the same way, so the camera mode does not
			            // change the path.
			            if (Target != null)
			{
            myTransform.LookAt(pozicijaTargetaIznad);
        	}

			myTransform.Translate(Vector3.forward * ProjectileSpeed * Time.deltaTime);
			}
			else
			{
			            if (Target != null)
			{
            myTransform.LookAt(pozicijaTargetaIznad);
       			}

			myTransform.Translate(Vector3.forward * ProjectileSpeed * Time.deltaTime);
			
			}
        	// Distance uses the target's own position, not the aim point 1 unit above it.
        	udaljenost = Vector3.Distance(Target.transform.position,transform.position);

        	if(MainMenu.multiplayerScene)
        	{
                if(udaljenost < 3.5f && Target.name == "_PLAYER(Clone)")
                {
                // The damage value is written before pojavazlatnaPrasina runs on the same
                // PlayerCtrl.
                Target.GetComponent<PlayerCtrl>().insignaDamage = damageForMp;
                Target.GetComponent<PlayerCtrl>().pojavazlatnaPrasina();
                Destroy(gameObject); 
                }
			}

		}
		
	void OnEnter(Collider collision)
	{
			if(collision.gameObject.tag == "minion"||collision.gameObject.name == "BigMinion")
		    {
				collision.gameObject.SendMessage("pojavazlatnaPrasina");
				Destroy(gameObject);

		    }
			if(collision.gameObject.tag == "boss")
		    {
				collision.gameObject.SendMessage("pojavazlatnaPrasina");
				Destroy(gameObject);

		    }
			if(MainMenu.multiplayerScene)
		    {
				if(collision.gameObject.name == "_PLAYER(Clone)")
				{
				collision.gameObject.GetComponent<PlayerCtrl>().insignaDamage = damageForMp;
				collision.gameObject.GetComponent<PlayerCtrl>().pojavazlatnaPrasina();
				Destroy(gameObject); 
				}
			}



	}

}
