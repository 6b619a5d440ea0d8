/*
 * A trigger hitbox for a boss's arm. When "_PLAYER" enters it, the player shakes, sparks and loses
 * health unless invulnerable, shielded or sageoSe. An invulnerable player instead damages the
 * boss, once per arm through pogodiloBossa.
 */
using UnityEngine;

public class BssovaRuka : MonoBehaviour {

	public bool pogodiloBossa;
	private Boss boss;
	private PlayerCtrl pc;

	void Awake()
	{

	}

	// Use this for initialization
	void Start () 
	{
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
		boss = GameObject.FindGameObjectWithTag("boss").GetComponent<Boss>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnTriggerEnter(Collider col) 
	{
		if(col.gameObject.name == "_PLAYER" && pc.neunistivostVikinga == false && !pc.puShield && !pc.sageoSe)
		{
			pc.ZatresiSeKadTeMinjonUdari();
	 			
	 		pc.varnicenje = true;

			// Base 200: at level 1 with armor term A, hpts = 223 - A, floored at 0. No flag limits
			// this branch, so every trigger entry deals damage again.
			float hpts = 200f +  MainMenu.level*15 - PlayerCtrl.CalculateAbility(MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Armor - 8, 0.10f, 8.0f, 1) + 8f;
	 			pc.hp -= hpts > 0 ? hpts : 0;
		}
		
		if(col.gameObject.name == "_PLAYER" && pc.neunistivostVikinga == true && pogodiloBossa == false)
		{
			boss.HP -= 200f + (MainMenu.level*15);
			boss.PerformansPogodkaBossa();
			pogodiloBossa = true;
		}
	}
}
