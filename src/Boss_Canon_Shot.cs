/*
 * Fires a cannon shot at an assignable target. Start finds the player and the boss, aims once,
 * picks a speed from the distance to the target and schedules destruction after two seconds.
 * Update raycasts 2 units ahead into OnEnter and then moves forward. An unprotected "_PLAYER"
 * takes the damage; an invulnerable one deals it to the boss, once per shot through pogodiloBossa.
 */
using UnityEngine;

public class Boss_Canon_Shot : MonoBehaviour {

	public bool pogodiloBossa;
	
	public Transform target;
	private Transform myTransform;

	private float ProjectileSpeed = 44f;
	private PlayerCtrl pc;
	private Boss boss;

	void Awake()
	{
		myTransform = transform;
	}

	// Use this for initialization
	void Start () 
	{
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
		boss = GameObject.FindGameObjectWithTag("boss").GetComponent<Boss>();
		
		// With no target assigned, the shot targets its own transform. The distance is then 0, so
		// the speed becomes 10 and the direction stays as spawned.
		if(target == null)
			target = this.gameObject.transform;

		myTransform.LookAt(target);
		float udaljenostOdCiljaZaShot = Vector3.Distance(transform.position, target.position);
		
		// Examples: a distance of 6 gives 18, a distance of 4 or less gives 10, and 8 or more
		// keeps 44.
		if(udaljenostOdCiljaZaShot < 8 && udaljenostOdCiljaZaShot > 4)
		{
			ProjectileSpeed = 18f;
		}
		
		if(udaljenostOdCiljaZaShot <= 4)
		{
			ProjectileSpeed = 10f;
		}
		
		Destroy(this.gameObject, 2f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		RaycastHit hit;
		if ( Physics.Raycast( transform.position, transform.forward, out hit, 2 ) )
        {
            OnEnter (hit.collider);
        }

		
		float moveDistance = ProjectileSpeed * Time.deltaTime;
		myTransform.Translate(Vector3.forward * moveDistance);
	}
	
	void OnEnter(Collider collision)
	{
		if(collision.gameObject.name == "_PLAYER" && pc.neunistivostVikinga == false && !pc.puShield)
		{
			pc.varnicenje = true;
			// Base 800: at level 1 with armor term A, hpts = 800 + 15 - A + 8 = 823 - A, floored
			// at 0.
			float hpts = 800f + MainMenu.level*15 - PlayerCtrl.CalculateAbility(MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Armor - 8, 0.10f, 8.0f, 1) + 8f;
			pc.hp -= hpts > 0 ? hpts : 0;
			
			Destroy(this.gameObject);
		}

		// The shot is not destroyed on this branch, so the flag stops repeated boss damage on
		// later raycast frames.
		if(collision.gameObject.name == "_PLAYER" && pc.neunistivostVikinga == true && pogodiloBossa == false)
		{
			boss.HP -= 800f + (MainMenu.level*15);
			boss.PerformansPogodkaBossa();
			pogodiloBossa = true;
		}
	}
}
