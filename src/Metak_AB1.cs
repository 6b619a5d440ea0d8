/*
 * Homes a shot on the player's current target, steering each frame toward a point 1 unit above it,
 * and in multiplayer flags that target's PlayerCtrl as targeted while the shot lives. After
 * moving, it raycasts 1.5 units forward. If it still has a target, it then checks for a proximity
 * hit within 5.5 units: in multiplayer against a player, with damage, passive and an optional
 * heal, and otherwise against a minion or BigMinion. OnDestroy clears the targeted flag, and
 * Update also calls it by hand when the player drops the target.
 */
using UnityEngine;

public class Metak_AB1 : MonoBehaviour
{
        
		private Transform myTransform; // The transform of this object
		public static float ProjectileSpeed = 40f;
	    public GameObject Target;
		public Vector3 pozicijaTargetaIznad;
		private bool frontView;
		public float damageForMp;
	    public Passive passive;
	 	public float damageForPassive;
		public float udaljenost;
		public PlayerCtrl pc;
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

		    if(pc.Target != null)
		    {
		    Target = pc.Target;
		    if(MainMenu.multiplayerScene)
		        {
		    // In multiplayer the target must carry a PlayerCtrl, since it is reached through
		    // GetComponent.
		    Target.GetComponent<PlayerCtrl>().targeted = true;
		        }

		    }
		    else
		    {
		    Target = null;
		    }
            if(Target != null)
            {
		    pozicijaTargetaIznad = new Vector3(Target.transform.position.x,Target.transform.position.y + 1f,Target.transform.position.z);
		    }
		}

		void Update()
		{
		// Losing the player's target drops homing, and its targeted mark, but keeps the shot flying.
		if(pc.Target == null)
		{
		    // OnDestroy runs here while Target is still set, so the flag is cleared on the old
		    // target before the reference is dropped.
		    OnDestroy();
		    Target = null;
		}

		if(Target != null)
		{
		    pozicijaTargetaIznad = new Vector3(Target.transform.position.x,Target.transform.position.y + 1f,Target.transform.position.z);

            if(MainMenu.multiplayerScene)
		        {
		    // Set again every frame, so the flag holds for as long as this shot homes in.
		    Target.GetComponent<PlayerCtrl>().targeted = true;
		        }
		}

			if(frontView)
			{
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

			
		    RaycastHit theHit;

		if(Physics.Raycast (transform.position, transform.forward, out theHit, 1.5f))
		            OnEnter(theHit.collider);

			// Without a target the shot keeps flying straight, and only the ray can make it hit.
			if(Target == null)
			{
			return;
			}

        	udaljenost = Vector3.Distance(Target.transform.position,transform.position);

        	if(MainMenu.multiplayerScene)
        	{
                if(udaljenost < 5.5f && Target.name == "_PLAYER(Clone)")
                {
				Target.GetComponent<PlayerCtrl>().PogodakMetka(damageForMp);
				Target.GetComponent<PlayerCtrl>().PrimenaPasiva(passive,damageForPassive);
		        // The heal goes to the shooter: hp 90, basheHp 100 and damageForMp 25 give 115,
		        // which is clamped to 100.
		        if(passive == Passive.SC_A2_Heal)
		        {
					pc.hp += damageForMp;
					if(pc.hp > pc.basheHp)
					{
					pc.hp = pc.basheHp;
					}
                }
				Destroy(gameObject);
                }
			}
			if(!MainMenu.multiplayerScene)
        	{
                // In single player a boss target never counts here; only the ray can hit it.
                if(udaljenost < 5.5f )
                {

		            if(Target.tag == "minion"||Target.name == "BigMinion")
		                {
                		Target.SendMessage("PogodakMetka");
					    Destroy(gameObject);


		                }
                }
			}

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
				collision.gameObject.SendMessage("PogodakMetka");
				Destroy(gameObject);

		    }
			if(MainMenu.multiplayerScene)
		    {
		        if(collision.gameObject.name == "_PLAYER(Clone)")
		            {
				collision.gameObject.GetComponent<PlayerCtrl>().PogodakMetka(damageForMp);
				collision.gameObject.GetComponent<PlayerCtrl>().PrimenaPasiva(passive,damageForPassive);
		        if(passive == Passive.SC_A2_Heal)
		        {
					pc.hp += damageForMp;
					if(pc.hp > pc.basheHp)
					{
					pc.hp = pc.basheHp;
					}
                }
				            Destroy(gameObject);

		            }
		}
	}
	/// <summary>
	/// Unity also calls this when the shot is destroyed; the null check covers a target that was
	/// already dropped.
	/// </summary>
	void OnDestroy()
	{
	if(MainMenu.multiplayerScene && Target != null)
	{
		    Target.GetComponent<PlayerCtrl>().targeted = false;

	}	

	}

}
