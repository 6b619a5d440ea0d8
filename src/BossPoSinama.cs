/*
 * Moves a boss projectile at a shared static speed along its local forward axis, reversed when the
 * player camera faced front at Awake. Each frame a 2-unit forward raycast passes any hit to
 * OnEnter. An unprotected player takes damage and a knock-up; an invulnerable player sends damage
 * to the boss instead. pogodjen stops a second hit from the same projectile.
 */
using UnityEngine;

public class BossPoSinama : MonoBehaviour {

	public Transform target;
	public bool pogodjen;
	
	/// <summary>
	/// The speed is static, so changing it changes every projectile at once, including ones already
	/// in flight.
	/// </summary>
	public static float ProjectileSpeed = 30f;
	
	private Transform myTransform;
	private bool frontView;
	private PlayerCtrl pc;
	private Boss boss;
	
	private MissionControl mc;

	void Awake()
	{
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
		mc = pc.transform.GetComponent<MissionControl>();
		
		boss = GameObject.FindGameObjectWithTag("boss").GetComponent<Boss>();
		
		myTransform = transform;
		
		// The direction is fixed here, so switching the camera later does not turn projectiles
		// that already exist.
		if(pc.KameraPozadi)
		{
			frontView = false;
		}else
		{
			frontView = true;
		}
	}

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		RaycastHit hit;
		if( Physics.Raycast( transform.position, transform.forward, out hit, 2 ) )
        {
            OnEnter (hit.collider);
        }
			
		float moveDistance = ProjectileSpeed * Time.deltaTime;
		
		if(frontView)
			myTransform.Translate(-Vector3.forward * moveDistance);
		else
			myTransform.Translate(Vector3.forward * moveDistance);
	}
	
	void OnEnter(Collider collision)
	{
		if(collision.gameObject.tag == "Player" && !pogodjen)
		{
			if(pc.neunistivostVikinga == false && !pc.puShield)
			{
				boss.skinuloEnergijuPunchem = true;
				
	 			pc.varnicenje = true;
	 				
	 			// Same damage formula as the other boss attacks, with a base of 350: level 2 with
	 			// armor term A gives 388 - A, clamped at 0.
	 			float hpts = 350f + MainMenu.level*15 - PlayerCtrl.CalculateAbility(MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Armor - 8, 0.10f, 8.0f, 1) + 8f;
	 			pc.hp -= hpts > 0 ? hpts : 0;
	 			
	 			pc.skociKadaBossUdari = true;
	 			pogodjen = true;
			}
			
			// This guard flag lives on the Boss, not on the projectile, so once it is set, any
			// boss attack that checks it cannot damage the boss until Boss clears it.
			if(pc.neunistivostVikinga == true && boss.pogodiloBossa == false)
			{
				boss.HP -= 350f + (MainMenu.level*15);
				boss.PerformansPogodkaBossa();
				boss.pogodiloBossa = true;
				
				pogodjen = true;
			}
		}	
	}
}
