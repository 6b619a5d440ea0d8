/*
 * Fires a projectile at the object named "_PLAYER". Start finds the player controller and the
 * boss, aims once, chooses a lower speed at close range and schedules destruction after two
 * seconds. Each frame a short forward raycast feeds OnEnter, and then the ball moves. A shielded
 * player with shieldViking set sends the damage to the boss instead, and pogodiloBossa limits that
 * to one boss hit per ball.
 */
using UnityEngine;

public class BossEnergyBall : MonoBehaviour {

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

		GameObject go = GameObject.Find("_PLAYER");
		target = go.transform;

		// The ball aims only once, and Update moves it along its own forward axis, so it flies
		// straight and does not track the player.
		myTransform.LookAt(target);

		float udaljenostOdCiljaZaEnergyBall = Vector3.Distance(transform.position, go.transform.position);
		
		// Speed bands: a distance of 6 gives 18, a distance of exactly 4 or 3 gives 10, and 8 or
		// more keeps 44.
		if(udaljenostOdCiljaZaEnergyBall < 8 && udaljenostOdCiljaZaEnergyBall > 4)
		{
			ProjectileSpeed = 18f;
		}
		if(udaljenostOdCiljaZaEnergyBall <= 4)
		{
			ProjectileSpeed = 10f;
		}

		Destroy(this.gameObject, 2f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		RaycastHit hit;
		// The 2-unit ray registers a hit just before contact, and it can call OnEnter on several
		// frames in a row.
		if ( Physics.Raycast( transform.position, transform.forward, out hit, 2 ) )
        {
            OnEnter (hit.collider);
        }

		float moveDistance = ProjectileSpeed * Time.deltaTime;
		myTransform.Translate(Vector3.forward * moveDistance);
	}

	void OnEnter(Collider collision)
	{
		if(collision.gameObject.name == "_PLAYER" && !pc.shieldViking && !pc.puShield)
		{
			pc.varnicenje = true;

			// At level 2 with armor term A, hpts = 500 + 30 - A + 8 = 538 - A; clamping to 0 keeps
			// high armor from adding health.
			float hpts = 500f + MainMenu.level*15 - PlayerCtrl.CalculateAbility(MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Armor - 8, 0.10f, 8.0f, 1) + 8f;
				pc.hp -= hpts > 0 ? hpts : 0;
				
				Destroy(gameObject);
		}
		
		if(collision.gameObject.name == "_PLAYER" && pc.shieldViking && !pogodiloBossa)
		{
			boss.HP -= 500f + (MainMenu.level*15);
			boss.PerformansPogodkaBossa();
			pogodiloBossa = true;
		}
		
	}
}
