/*
 * Runs a lane-based boss fight. The boss spawns in one of four lanes, runs ahead of the player,
 * then cycles through timed attacks while hopping between lanes and taking damage. Update runs
 * almost everything as flag-and-timer pairs: a 5 s pause picks an ability, that ability's flag
 * runs its own timer, and on timeout ability goes back to 0 and the pause restarts. Lane jumps are
 * requested by setting skocioLevo or skocioDesno, and FixedUpdate slides the boss and only then
 * updates sina. Damage arrives through PogodakMetka, PogodakSekire, the delayed auto-attack and
 * the OHM3G4 flag, and all of it scales with the chosen champion's Power. Most hits also roll the
 * character passive in SpPassives and play PerformansPogodkaBossa.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class Boss : MonoBehaviour {

	public Transform Vatra;
	/// <summary>
	/// Fire effect spawned by DamageOverTime; it is parented to the boss and destroyed when the
	/// damage ticks end.
	/// </summary>
	Transform PojavaVatre;

	public GameObject zeleniBoom;
	public GameObject PojavaBooma;

	public GameObject particliPoSinama;
	GameObject particliPoSinamaPojava;

	public bool poslanPunch;
	public bool pogodiloBossa;
	/// <summary>
	/// Counts toward the next 0.5 s death explosion once HP is at or below 0.
	/// </summary>
	public float timerEksplozija;
	/// <summary>
	/// Time since HP reached 0; after 3 s the player is told the boss is destroyed.
	/// </summary>
	public float trajanjeUnistenjaBossa;

	
	public GameObject energyBall;
	private GameObject energyBallPojava;
	/// <summary>
	/// Energy ball barrage for ability 4; energyActionTimer ends it after 3 s, and energyUnutra
	/// spaces the balls 0.4 s apart.
	/// </summary>
	public bool energyAction;
	public float energyActionTimer;
	public float energyUnutra;
	public GameObject stomak;

	public AudioClip pucanjeZvuk;
	public AudioClip udarioSinuZvuk;
	public AudioClip swingZvuk;

	public GameObject gornjeTeloAll;
	public GameObject gornjeTeloAbility1;
	public GameObject ruka;
	public Transform rukaZaIspaljivanje;

	public Transform RotatingUpperBossAbility1;

	public bool prikaziAbility1GornjeTelo;

	/// <summary>
	/// True for the 2.8 s of ability 1; it shows the arm body, blocks PromeniTraku and makes Update
	/// push the boss out of lanes 1 and 2.
	/// </summary>
	public bool animacijaIspaljivanjeRuke;
	public float animacijaIspaljivanjeRukeTimer;

	/// <summary>
	/// Set once the cannon marker for the current shot is placed, and cleared when that shot fires.
	/// </summary>
	public bool postaviMetu;
	public GameObject meta;
	private GameObject metaPojava;
	public float canonUnutra;
	public bool canonAkcija;
	public float canonAkcijaTimer;
	/// <summary>
	/// Lane 1 to 4 chosen for the current cannon marker.
	/// </summary>
	private int postavljenaMeta;

	public GameObject canonShot;
	private GameObject canonShotPojava;

	public bool punchAkcija;
	public float punchAkcijaTimer;
	private float punchUnutra;

	public bool skinuloEnergijuPunchem;

	public GameObject target;
	public GameObject targetBack;
	bool pritisnutTarget;

	/// <summary>
	/// Set by pojavazlatnaPrasina; while it is true PerformansPogodkaBossa does nothing, and 0.05 s
	/// later Update spawns the insignia model and clears it.
	/// </summary>
	bool insigna;
	float insignaTimer;
	public GameObject InsignaModel;
	private GameObject InsignaModelPojava;

	public GameObject zlatnaPrasina;
	private GameObject zlatnaPrasinaPojava;

	Animator anim;

	/// <summary>
	/// Animator parameter hashes, filled in Awake.
	/// </summary>
	public int idleBool;
	public int punchBool;
	public int canonShotBool;
	public int swipeBool;
	public int energyShotBool;
	public int canonToward;

	public GameObject AnimatingBoss;

	public GameObject Explozija;
	public GameObject Explozija1;
	GameObject ExplozijaPojava;


	/// <summary>
	/// Starting HP is set by level in Start; levels outside those checks keep the Inspector value.
	/// </summary>
	public float HP;
	public float baseHP;
	/// <summary>
	/// Punch travel window: track particles spawn once, and after 1.3 s the punch flags reset.
	/// </summary>
	public bool krecePunch;
	public float krecePunchTimer;

	/// <summary>
	/// Each animation flag pairs with a timer, and Update clears the Animator bool once the timer
	/// passes the clip length.
	/// </summary>
	bool Punch;
	float PunchTimer;
	bool CanonShot;
	float CanonShotTimer;
	bool Swipe;
	float SwipeTimer;
	bool EnergyShot;
	float EnergyShotTimer;

	/// <summary>
	/// True while the boss runs forward relative to the player; it is cleared once the boss is more
	/// than 40 units away, which starts the attack loop.
	/// </summary>
	bool fazaProlaziBrzoKrajPlereja = true;

	/// <summary>
	/// While true, the 5 s wait before the next ability counts up.
	/// </summary>
	bool pauzaIzmedjuAtaka = true;

	private float randomZvuk;

	/// <summary>
	/// Delays auto-attack damage by 0.7 s after smanjiEnergijuBossaAutoAttack.
	/// </summary>
	private bool pauzaZaAutoAttackZvuk;
	private float pauzaZaAutoAttackZvukTimer;

	public AudioClip zvukEksplozije1;
	public AudioClip zvukEksplozije2;
	public AudioClip zvukEksplozije3;
	public AudioClip zvukEksplozije4;
	public AudioClip zvukEksplozije5;
	public AudioClip zvukEksplozije6;
	public AudioClip zvukEksplozije7;

	private AudioClip zvukEksplozije;


	bool PribliziSe;
	float randomSina;

	float menjatiSinuTimer;

	/// <summary>
	/// After a swipe on reaching the player, waits 2 s before the boss runs forward again.
	/// </summary>
	bool kadDodjesDoPlejeraSacekajDaUradiSwajp;
	float kadDodjesDoPlejeraSacekajDaUradiSwajpTimer;

	/// <summary>
	/// False only before the first attack loop; it selects between the 15 and 3 base forward
	/// speeds.
	/// </summary>
	bool vecPokrenut;

	/// <summary>
	/// Boss lane, 1 to 4 from the left; it changes only when a jump finishes in FixedUpdate.
	/// </summary>
	public int sina;

	GameObject Player;

	public Transform RotatingBoss;
	public Transform RotatingUpperBoss;

	/// <summary>
	/// Static, so every Boss shares it; plejerUIstojTraci sets it and Update changes lane 2 s
	/// later.
	/// </summary>
	public static bool promeniBossuTrakuPosleSekunde;
	public static float promeniBossuTrakuPosleSekundeTimer;

	/// <summary>
	/// Chosen attack: 0 none, 1 arm swipe, 2 punch, 3 cannon, 4 energy balls.
	/// </summary>
	int ability;

	bool abilitySwipe;

	bool prethodniSkokJeLevo;
	
	bool skocioGore;
	float skocioGoreTimer;

	bool predahPosleSkoka;
	float predahTimer;
	bool paoJe;

	bool skocioLevo;
	float skocioLevoTimer;

	bool skocioDesno;
	float skocioDesnoTimer;

	bool sageoSe;

	float distance;

	float pauzaIzmedjuAtakaTimer;

	PlayerCtrl pc;

	GameObject despPasivAA;




	/// <summary>
	/// Caches the Animator parameter hashes and finds the player object by name; Start looks up
	/// PlayerCtrl separately, by tag.
	/// </summary>
	void Awake () 
	{
		anim = AnimatingBoss.GetComponent<Animator>();
		idleBool = Animator.StringToHash("Idle");
		punchBool = Animator.StringToHash("Punch");
		canonShotBool = Animator.StringToHash("CanonShot");
		swipeBool = Animator.StringToHash("Swipe");
		energyShotBool = Animator.StringToHash("EnergyShot");
		canonToward = Animator.StringToHash("CanonToward");

		
		Player = GameObject.Find("_PLAYER"); 
	}

	void Start () {

		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl> ();

		poslanPunch = false;

		energyAction = false;
		energyActionTimer = 0f;
		energyUnutra = 0f;

		prikaziAbility1GornjeTelo = false;
		animacijaIspaljivanjeRuke = false;
		animacijaIspaljivanjeRukeTimer = 0;

		postaviMetu = false;
		canonUnutra = 0f;
		canonAkcija = false;
		canonAkcijaTimer = 0f;

		punchAkcija = false;
		punchAkcijaTimer = 0f;
		punchUnutra = 0f;

		skinuloEnergijuPunchem = false;

		pritisnutTarget = false;

		insigna = false;
		insignaTimer = 0;

		krecePunch = false;
		krecePunchTimer = 0;

		Punch = false;
		PunchTimer = 0;
		CanonShot = false;
		CanonShotTimer = 0;
		Swipe = false;
		SwipeTimer = 0;
		EnergyShot = false;
		EnergyShotTimer = 0;

		// Level 1 to 5 gives 1800 HP, 10 gives 3200, 15 gives 4600 and 20 gives 6000; baseHP keeps
		// that starting value.
		if (MainMenu.level <= 5) { //1,2,3,4,5
			HP = 1800;
		}
		if (MainMenu.level == 10) {
			HP = 3200;
		}
		if (MainMenu.level == 15) {
			HP = 4600;
		}
		if (MainMenu.level == 20) {
			HP = 6000;
		}

		baseHP = HP;

		randomZvuk = 0;

		pauzaZaAutoAttackZvuk = false;
		pauzaZaAutoAttackZvukTimer = 0f;

		PribliziSe = false;

		randomSina = 0;

		menjatiSinuTimer = 0f;


		fazaProlaziBrzoKrajPlereja = true;

		kadDodjesDoPlejeraSacekajDaUradiSwajp = false;
		kadDodjesDoPlejeraSacekajDaUradiSwajpTimer = 0;

		vecPokrenut = false;

		promeniBossuTrakuPosleSekundeTimer = 0f;
		promeniBossuTrakuPosleSekunde = false;


		ability = 0;

		abilitySwipe = false;

		prethodniSkokJeLevo = false;
		
		skocioGore = false;
		skocioGoreTimer = 0f;
		
		predahPosleSkoka = false;
		predahTimer = 0f;
		paoJe = false;
		
		skocioLevo = false;
		skocioLevoTimer = 0f;
		
		skocioDesno = false;
		skocioDesnoTimer = 0f;
		
		sageoSe = false;


		pauzaIzmedjuAtakaTimer = 0f;

		pauzaIzmedjuAtaka = true;


		// The int overload returns 0 to 3, so the checks map it to lane 1 to 4. The switch then
		// snaps x to that lane's centre, the lanes being about 4.032 units apart.
		randomSina = UnityEngine.Random.Range (0, 4);

		if (randomSina >= 0 && randomSina < 1) {
			sina = 1;
		}		
		if (randomSina >= 1 && randomSina < 2) {
			sina = 2;
		}
		if (randomSina >= 2 && randomSina < 3) {
			sina = 3;
		}
		if (randomSina >= 3 && randomSina <= 4) {
			sina = 4;
		}
		
		switch (sina) {
		case 1:
			transform.position = new Vector3 (-5.567297f, transform.position.y, transform.position.z);
			break;
		case 2:
			transform.position = new Vector3 (-1.535296f, transform.position.y, transform.position.z);
			break;
		case 3:
			transform.position = new Vector3 (2.496704f, transform.position.y, transform.position.z);
			break;
		case 4:
			transform.position = new Vector3 (6.528706f, transform.position.y, transform.position.z);
			break;
		} 
	}
	/// <summary>
	/// Same per-second damage as DamageOverTime, but without the fire effect.
	/// </summary>
	void DamageOverTimeSC(float myDamage, int time)
	{
		StartCoroutine(DamageOverTimeLoop(myDamage, time));
	}
	/// <summary>
	/// Spawns fire 7 units above the boss, parented so it follows the boss, and destroyed after
	/// time seconds to match the damage ticks.
	/// </summary>
	void DamageOverTime(float myDamage, int time)
	{
		PojavaVatre = Instantiate(Vatra, new Vector3(transform.position.x, transform.position.y + 7, transform.position.z - 2.5f), Quaternion.Euler(new Vector3(0, 0, 0))) as Transform;
		PojavaVatre.transform.parent = transform;
		Destroy(PojavaVatre.gameObject, time);
		StartCoroutine(DamageOverTimeLoop(myDamage, time));
	}
	/// <summary>
	/// Subtracts myDamage once per second for time ticks, so the total is myDamage × time; for
	/// example, 7.8 over 3 ticks removes 23.4 HP in 3 s.
	/// </summary>
	IEnumerator DamageOverTimeLoop(float myDamage, int time)
	{
		for (int i = 0; i < time; i++)
		{
			yield return new WaitForSeconds(1);
			HP -= myDamage;
		}
	}

	/// <summary>
	/// Makes the boss the player's target. With ultimateTouch set, the player is told to run the
	/// ultimate and the boss takes a hit one second later.
	/// </summary>
	public void DodirnutBoss () {
		pc.Target = gameObject;
		if (!(pc.ultimateTouch)) {
			Player.SendMessage("DetektovanTargetZaAbility");
		} else {
			Player.SendMessage("DetektovanUltimateVikinga");
			
			SmanjiEnergijuBossaPosleSkokaVikinga();
		}
	}
	/// <summary>
	/// Behaves the same as DodirnutBoss.
	/// </summary>
	public void DodirnutMinjon () {
		pc.Target = gameObject;
		if (!(pc.ultimateTouch)) {
			Player.SendMessage("DetektovanTargetZaAbility");
		} else {
			Player.SendMessage("DetektovanUltimateVikinga");
			
			SmanjiEnergijuBossaPosleSkokaVikinga();
		}
	}

	void SmanjiEnergijuBossaPosleSkokaVikinga () {
		StartCoroutine(PauzaPrePogodkaBossa());
	}

	/// <summary>
	/// Waits 1 s, then applies a hit through PogodakMetka.
	/// </summary>
	IEnumerator PauzaPrePogodkaBossa()
	{
		yield return new WaitForSeconds(1f);
		PogodakMetka();
	}
	
	void Update () {

		// This runs every frame during ability 1, and a second jump starts once the first one
		// finishes, so a boss in lane 1 ends up in lane 3.
		if (animacijaIspaljivanjeRuke) {
			BeziIzKrajnjeLeveISrednjeTrake();
		}
		
		// Consumes the flag so the 350 base damage plus the Power bonus lands only once.
		if (pc.OHM3G4) {
			HP -= 350f + ((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.aaSmanjenjeEnergije);
			pc.OHM3G4 = false;
			PerformansPogodkaBossa();
		}

		// Swaps between the normal upper body and the ability 1 body with the arm.
		if (!prikaziAbility1GornjeTelo) {
			gornjeTeloAll.SetActive(true);
			gornjeTeloAbility1.SetActive(false);
			ruka.SetActive(false);
		}
		if (prikaziAbility1GornjeTelo) {
			gornjeTeloAll.SetActive(false);
			gornjeTeloAbility1.SetActive(true);
			ruka.SetActive(true);
		}

		// While dying, a hit effect plays every 0.5 s; after 3 s the player is told and the boss
		// is scheduled for removal 3 s later.
		if (HP <= 0) {
			timerEksplozija += Time.deltaTime;
			if (timerEksplozija > 0.5f) {
				PerformansPogodkaBossa();
				timerEksplozija = 0f;
			}
			trajanjeUnistenjaBossa += Time.deltaTime;
			if (trajanjeUnistenjaBossa > 3) {
				pc.unistenBoss = true;
				Destroy(gameObject, 3.0f);
			}
		}

		// Distance to the player decides the target range and when the run-ahead phase ends.
		distance = Vector3.Distance(transform.position, Player.transform.position);

		// Target markers and touch appear only when the player's active ability type reaches this
		// far: short 30, medium 70, long 90 units.
		if (pc.abilityTarget == true) { //approach distance
			if ((pc.abilityShortDistance == true && distance < 30f) || (pc.abilityLongDistance == true && distance < 90f) || (pc.abilityMediumDistance == true && distance < 70f)) { 
				target.SetActive (true);
				targetBack.SetActive (true);
				gameObject.SendMessage("ukljuciTouch");
			} else {
				target.SetActive (false);
				targetBack.SetActive (false);
				gameObject.SendMessage("iskljuciTouch");
			}
		} else {
			target.SetActive (false);
			targetBack.SetActive (false);
			gameObject.SendMessage("iskljuciTouch");
		}

		// Auto-attack damage is applied after the passive roll; with Power 10 it is 10 + 2 × 0.15
		// × 10 = 13 HP.
		if (pauzaZaAutoAttackZvuk == true) {
			pauzaZaAutoAttackZvukTimer += Time.deltaTime;

			if (pauzaZaAutoAttackZvukTimer > 0.7f) {
				pauzaZaAutoAttackZvukTimer = 0f;
				pauzaZaAutoAttackZvuk = false;
				SpPassives();
				HP -= 10f + ((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * 10f);
				PerformansPogodkaBossa();
			}
		}

		RaycastHit hit;
		
		// Casts 20 units forward from one unit above the pivot. Hitting the player changes lane,
		// and hitting Pillars counts as a player hit.
		if (Physics.Raycast(transform.position + transform.up, transform.forward, out hit, 20)) {
			OnEnter(hit.collider);
		}
		

		// Turns the upper body toward the player on the ground plane, easing by 6 × deltaTime each
		// frame.
		if (canonAkcija == false) {
			Vector3 relativePos = Player.transform.position - RotatingUpperBoss.transform.position;
			relativePos.y = 0;
			Quaternion rotation = Quaternion.LookRotation (relativePos);
			RotatingUpperBoss.transform.rotation = Quaternion.Slerp (RotatingUpperBoss.transform.rotation, rotation, Time.deltaTime * 6f);
		} else {
			Vector3 relativePos = Player.transform.position - RotatingUpperBoss.transform.position;
			relativePos.y = 0;
			Quaternion rotation = Quaternion.LookRotation (relativePos);
			RotatingUpperBoss.transform.rotation = Quaternion.Slerp (RotatingUpperBoss.transform.rotation, rotation, Time.deltaTime * 6f);
		}

		Vector3 relativePos3 = Player.transform.position - RotatingUpperBossAbility1.transform.position;
		relativePos3.y = 0;
		Quaternion rotation3 = Quaternion.LookRotation (relativePos3);
		RotatingUpperBossAbility1.transform.rotation = Quaternion.Slerp (RotatingUpperBossAbility1.transform.rotation, rotation3, Time.deltaTime * 6f);


		// Moves along local forward at 15 plus player speed on the first run and 3 plus player
		// speed on later runs.
		if (fazaProlaziBrzoKrajPlereja) {
			if (vecPokrenut == false) {
				transform.Translate(Vector3.forward * (15 + pc.speed) * Time.deltaTime);
			} else {
				transform.Translate(Vector3.forward * (3 + pc.speed) * Time.deltaTime);
			}
		}
		
		// Once the boss is more than 40 units away, the run stops and the attack loop below takes
		// over.
		if (distance > 40) {
			fazaProlaziBrzoKrajPlereja = false;
		}

		// Closes in at half the player's speed until within 10 units, then swipes and starts the 2
		// s wait.
		if (PribliziSe) {
			if (distance > 10) {
				transform.Translate(-Vector3.forward * (pc.speed * 0.5f) * Time.deltaTime);
			} else {
				abilitySwipe = true;
				anim.SetBool(swipeBool, true);
				Swipe = true;
				kadDodjesDoPlejeraSacekajDaUradiSwajp = true;
				PribliziSe = false;
			}
		}

		if (fazaProlaziBrzoKrajPlereja == false) {

		   vecPokrenut = true;

			if (pauzaIzmedjuAtaka == true) {
				pauzaIzmedjuAtakaTimer += Time.deltaTime;
				
				if (pauzaIzmedjuAtakaTimer > 5f) {

				    // Upper bound for the ability roll. Levels 5, 10, 15 and 20 give 1 to 4, and
				    // other levels give 0, which always yields ability 1.
				    float najvecaCifra = 0;

					if (MainMenu.level == 5){
						najvecaCifra = 1;
					} 
					if (MainMenu.level == 10){
						najvecaCifra = 2;
					} 	
					if (MainMenu.level == 15){
						najvecaCifra = 3;
					} 
					if (MainMenu.level == 20){
						najvecaCifra = 4;
					} 

					// The float overload includes the bound, so level 10 rolls 0 to 2 and mostly
					// yields ability 1 or 2.
					randomSina = UnityEngine.Random.Range (0, najvecaCifra); 
					
					if (randomSina >= 0 && randomSina < 1) {
						ability = 1;
					}	
					if (randomSina >= 1 && randomSina < 2) {
						ability = 2;
					}	
					if (randomSina >= 2 && randomSina < 3) {
						ability = 3;
					}	
					if (randomSina >= 3 && randomSina <= 4) {
						ability = 4;
					}
					
					pauzaIzmedjuAtakaTimer = 0f;
					pauzaIzmedjuAtaka = false;
					
					// From an outer lane, steps one lane inward before attacking.
					SkociUSrednjuTraku ();

					// Zeroing the ability here skips this attack round, and the 5 s wait starts
					// again.
					if (pc.trajanjeRevive) {
						ability = 0;
					}
					
					if (pc.preventingAbillitiesTimer) {
						ability = 0;
					}

					if (HP <= 0) {
						ability = 0;
					}
					pauzaIzmedjuAtaka = ability == 0;
					
				}
			}
			
			// Arm swipe: shows the arm body, plays the swing sound and starts the swipe animation.
			if (ability == 1) {
				prikaziAbility1GornjeTelo = true;
				animacijaIspaljivanjeRuke = true;
				GetComponent<AudioSource>().PlayOneShot(swingZvuk);
				ability = 0;
				abilitySwipe = true; //swipeAnimation
				anim.SetBool(swipeBool, true);
				Swipe = true;
			}	
			
			// abilitySwipe is cleared in the same frame it is set, so the next 5 s wait starts
			// while the arm animation is still running.
			if (abilitySwipe) {
				ability = 0;
				abilitySwipe = false;
				pauzaIzmedjuAtaka = true;
			}
			
			// ability stays 2 until the punch action's 8 s timer clears it. This block therefore
			// runs every frame and restarts the punch animation and track particles each time
			// their timers reset.
			if (ability == 2) {
				
				anim.SetBool(punchBool, true);
				Punch = true;
				krecePunch = true;
				punchAkcija = true;

			}
			
			if (ability == 3) {
				canonAkcija = true;
			}
			
			if (ability == 4) {
				energyAction = true;
			}
			
			// Fires an energy ball from 3 units above the stomach every 0.4 s for 3 s, about 7
			// balls in all.
			if (energyAction) {
				energyActionTimer += Time.deltaTime;
				energyUnutra += Time.deltaTime;

				if (energyUnutra > 0.4f) {
					anim.SetBool(energyShotBool, true);
					EnergyShot = true;
					energyUnutra = 0f;
					
					energyBallPojava = Instantiate (energyBall, new Vector3(stomak.transform.position.x, stomak.transform.position.y + 3, stomak.transform.position.z), transform.rotation) as GameObject;
					
					if (metaPojava != null) {
						Destroy (metaPojava.gameObject, 2.3f);
					}
					
					GetComponent<AudioSource>().PlayOneShot(pucanjeZvuk);
				}

				if (energyActionTimer > 3f) {
					energyAction = false;
					energyActionTimer = 0f;
					ability = 0;
					pauzaIzmedjuAtaka = true;
				}
				
			}
			
			// Every 5 s after the run phase the boss changes lane, unless a delayed change is
			// already pending.
			menjatiSinuTimer += Time.deltaTime;
			
			if (menjatiSinuTimer > 5f) {
				menjatiSinuTimer = 0f;
				
				if (promeniBossuTrakuPosleSekunde == false) {
					PromeniTraku ();
				}	
			}		
			
			
		}
		
		// Delayed change requested by plejerUIstojTraci: the lane changes 2 s later.
		if (promeniBossuTrakuPosleSekunde) {

			promeniBossuTrakuPosleSekundeTimer += Time.deltaTime;
			
			if (promeniBossuTrakuPosleSekundeTimer > 2f) {
				promeniBossuTrakuPosleSekunde = false;
				promeniBossuTrakuPosleSekundeTimer = 0f;
				PromeniTraku ();
			}
		    
		}
		
		if (kadDodjesDoPlejeraSacekajDaUradiSwajp) {
			kadDodjesDoPlejeraSacekajDaUradiSwajpTimer += Time.deltaTime;
			
			if (kadDodjesDoPlejeraSacekajDaUradiSwajpTimer > 2f) {
				kadDodjesDoPlejeraSacekajDaUradiSwajp = false;
				kadDodjesDoPlejeraSacekajDaUradiSwajpTimer = 0;
				fazaProlaziBrzoKrajPlereja = true;
			}
		}
		
		// At the start of each 1.5 s cycle a target marker is placed in a random lane, 39 units
		// back in z. At 1.5 s a shot aimed at that marker fires, giving five shots over the 8 s
		// action.
		if (canonAkcija) {
			
			canonUnutra += Time.deltaTime;
			
			if (postaviMetu == false) {
				
				if (canonUnutra < 0.5f) {
					
					postaviMetu = true;
					
					randomSina = UnityEngine.Random.Range (0, 4);
					
					if (randomSina >= 0 && randomSina < 1) {
						postavljenaMeta = 1;
					}		
					
					if (randomSina >= 1 && randomSina < 2) {
						postavljenaMeta = 2;
					}
					
					if (randomSina >= 2 && randomSina < 3) {
						postavljenaMeta = 3;
					}
					
					if (randomSina >= 3 && randomSina <= 4) {
						postavljenaMeta = 4;
					}
					
					metaPojava = Instantiate (meta, new Vector3(RotatingBoss.transform.position.x, RotatingBoss.transform.position.y + 1.7f, RotatingBoss.transform.position.z - 39), transform.rotation) as GameObject;
					
					metaPojava.transform.rotation = Quaternion.Euler(new Vector3(270, 0, 0));
					
					Destroy (metaPojava.gameObject, 2.3f);
					
					switch (postavljenaMeta) {
					case 1:
						metaPojava.transform.position = new Vector3 (-5.567297f, metaPojava.transform.position.y, metaPojava.transform.position.z);
						break;
					case 2:
						metaPojava.transform.position = new Vector3 (-1.535296f, metaPojava.transform.position.y, metaPojava.transform.position.z);
						break;
					case 3:
						metaPojava.transform.position = new Vector3 (2.496704f, metaPojava.transform.position.y, metaPojava.transform.position.z);
						break;
					case 4:
						metaPojava.transform.position = new Vector3 (6.528706f, metaPojava.transform.position.y, metaPojava.transform.position.z);
						break;
					}
					
					
				}
				
			}
			
			
			
			if (canonUnutra > 1.5f) {
				canonUnutra = 0f;
				
				postaviMetu = false;
				
				GetComponent<AudioSource>().PlayOneShot(pucanjeZvuk);
				
				canonShotPojava = Instantiate (canonShot, transform.position, transform.rotation) as GameObject;
				Boss_Canon_Shot bcsIzvadio = canonShotPojava.GetComponent<Boss_Canon_Shot>();
				// The marker is destroyed after 2.3 s, so the shot gets a target only if the
				// marker still exists.
				if (metaPojava != null) {
					bcsIzvadio.target = metaPojava.transform;
				}

				anim.SetBool(canonShotBool, true);
				CanonShot = true;
			}
			
			canonAkcijaTimer += Time.deltaTime;
			
			if (canonAkcijaTimer > 8f) {
				canonAkcija = false;
				canonAkcijaTimer = 0f;
				ability = 0;
				pauzaIzmedjuAtaka = true;
			}
			
		}
		
		// The punch action lasts 8 s. Every 2 s it keeps ability at 2 and moves one lane toward
		// the player through PromeniTraku's punch branch.
		if (punchAkcija) {
			
			punchAkcijaTimer += Time.deltaTime;
			
			if (punchAkcijaTimer > 8f) {
				punchAkcija = false;
				punchAkcijaTimer = 0f;
				ability = 0;
				pauzaIzmedjuAtaka = true;
			}
			
			punchUnutra += Time.deltaTime;
			
			if (punchUnutra > 2f) {
				ability = 2;
				punchUnutra = 0f;

			    PromeniTraku ();
			    
			}
		}
		
		
		// Spawns one track particle per punch; after 1.3 s the flags reset so the next punch can
		// spawn again.
		if (krecePunch) {
			
			krecePunchTimer += Time.deltaTime;

			if (poslanPunch == false) {
				particliPoSinamaPojava = Instantiate (particliPoSinama, transform.position, transform.rotation) as GameObject;
				poslanPunch = true;
			}

			if (krecePunchTimer > 1.3f) {
				krecePunchTimer = 0f;
				krecePunch = false;
				skinuloEnergijuPunchem = false;
				pogodiloBossa = false;
				poslanPunch = false;
			}
			
		}
		
		// Ends ability 1 after 2.8 s and restores the normal upper body.
		if (animacijaIspaljivanjeRuke == true) {
			
			animacijaIspaljivanjeRukeTimer += Time.deltaTime;
			
			if (animacijaIspaljivanjeRukeTimer > 2.8f) {
				animacijaIspaljivanjeRukeTimer = 0f;
				animacijaIspaljivanjeRuke = false;
				ability = 0;
				abilitySwipe = false;
				pauzaIzmedjuAtaka = true;
				prikaziAbility1GornjeTelo = false;
			}
		}
		
		if (Punch) {
			
			PunchTimer += Time.deltaTime;
			
			if (PunchTimer > 0.875f) {
				GetComponent<AudioSource>().PlayOneShot(udarioSinuZvuk);
				PunchTimer = 0;
				Punch = false;
				anim.SetBool(punchBool, false);
				
			}
		}
		
		if (CanonShot) {
			
			CanonShotTimer += Time.deltaTime;
			
			if (CanonShotTimer > 1.5f) {
				CanonShotTimer = 0;
				CanonShot = false;
				anim.SetBool(canonShotBool, false);
			}
		}

		if (Swipe) {
			
			SwipeTimer += Time.deltaTime;
			
			if (SwipeTimer > 1.042f) {
				SwipeTimer = 0;
				Swipe = false;
				anim.SetBool(swipeBool, false);
			}
		}	

		if (EnergyShot) {
			
			EnergyShotTimer += Time.deltaTime;
			
			if (EnergyShotTimer > 3.125f) {
				EnergyShotTimer = 0;
				EnergyShot = false;
				anim.SetBool(energyShotBool, false);
			}
		}
		
		// 0.05 s after the gold dust, spawns the insignia model on the rotating boss for 4.5 s.
		if (insigna) {
			insignaTimer +=Time.deltaTime;
			if (insignaTimer > 0.05f) {
				InsignaModelPojava = Instantiate (InsignaModel, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1.5f), transform.rotation) as GameObject;
				InsignaModelPojava.transform.parent = RotatingBoss.transform;
				Destroy(InsignaModelPojava.gameObject, 4.5f);
				PerformansPogodkaBossa ();
				insignaTimer = 0f;
				insigna = false;
			}
		}
	}

	/// <summary>
	/// Shows gold dust for 5 s, then applies a hit. insigna is set first, so this hit plays no
	/// sound or explosion.
	/// </summary>
	public void pojavazlatnaPrasina () {
		zlatnaPrasinaPojava = Instantiate (zlatnaPrasina, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z), transform.rotation) as GameObject;
		zlatnaPrasinaPojava.transform.parent = RotatingBoss.transform;
		Destroy(zlatnaPrasinaPojava.gameObject, 5.0f);

		insigna = true;
		PogodakMetka ();
	}
	
	/// <summary>
	/// Picks a one-lane jump from the boss and player lanes, and does nothing while the arm
	/// animation runs. Outside a punch, boss 2 with player 2 jumps to lane 3, and boss 3 with
	/// player 3 picks a side at random. During a punch the boss steps one lane toward the player,
	/// staying within lanes 1 to 4. Only one branch matches per call, because sina does not change
	/// until the jump ends.
	/// </summary>
	public void PromeniTraku() {
		
		if (animacijaIspaljivanjeRuke == false) {
	
			if (punchAkcija == false) {
				
				if (sina == 4 && pc.Sina != 3) {
					SkociLevoAi();
				}
				
				if (sina == 1 && pc.Sina != 2) {
					SkociDesnoAi();
				}
				
				if (sina == 2 && pc.Sina <= 2) {
					SkociDesnoAi();
				}
				if (sina == 2 && pc.Sina >= 3) {
					SkociLevoAi();
				}
				
				if (sina == 3 && pc.Sina < 3) {
					SkociDesnoAi();
				}
				if (sina == 3 && pc.Sina > 3) {
					SkociLevoAi();
				}
				if (sina == 3 && pc.Sina == 3) {
					if (UnityEngine.Random.Range (0f, 2f) > 1f) {
						SkociLevoAi();
					} else {
						SkociDesnoAi();
					}
				}
				
			} else {
				
				if (sina < pc.Sina && sina < 4) {
					SkociDesnoAi();
				}
				
				if (sina > pc.Sina && sina > 1) {
					SkociLevoAi();
				}
			}
			
		}
	}
	
	/// <summary>
	/// Lanes 1 and 4 step one lane inward; lanes 2 and 3 stay put.
	/// </summary>
	public void SkociUSrednjuTraku () {
		if (sina == 1) {
			SkociDesnoAi();
		}
		
		if (sina == 4) {
			SkociLevoAi();
		}
	}
	
	public void BeziIzKrajnjeLeveISrednjeTrake () {
		if (sina == 1 || sina == 2) {
			SkociDesnoAi ();
		}
	}
	
	/// <summary>
	/// Plays the jump clip for the current phase and starts the slide; FixedUpdate moves the boss
	/// and lowers sina when the slide ends.
	/// </summary>
	void SkociLevoAi () {

		if (fazaProlaziBrzoKrajPlereja) {
			RotatingBoss.GetComponent<Animation>().Play ("JumpBoss"); //LaneJump
		} else {
			RotatingBoss.GetComponent<Animation>().Play ("BossSkace"); //DoubleLaneJump
		}

		skocioLevo = true;
	}
	
	void SkociDesnoAi () {

		if (fazaProlaziBrzoKrajPlereja) {
			RotatingBoss.GetComponent<Animation>().Play ("JumpBoss"); //LaneJump
		} else {
			RotatingBoss.GetComponent<Animation>().Play ("BossSkace"); //DoubleLaneJump
		}
				
		skocioDesno = true;
	}

	/// <summary>
	/// Reacts to the forward raycast by the hit object's name.
	/// </summary>
	void OnEnter(Collider collision) {
	
		if (collision.gameObject.name == "_PLAYER") {
			PromeniTraku ();
		}

		if (collision.gameObject.name == "Pillars") {
			PogodakMetka ();
		}
	}
	
	/// <summary>
	/// Each jump slides at 14.4 units/s. With a 0.02 s fixed step the timer passes 0.27 after 14
	/// steps (0.28 s), moving 4.032 units, which is one lane width.
	/// </summary>
	void FixedUpdate() {
		
		if (skocioDesno) {
			
			skocioDesnoTimer += Time.deltaTime;
			
			transform.Translate(Vector3.right * 14.4f * Time.deltaTime, Space.World);

			if (skocioDesnoTimer > 0.27f) {
				skocioDesno = false;
				skocioDesnoTimer = 0f;
				predahPosleSkoka = true;
				sina = sina + 1;
			}
			
		}
		
		if (skocioLevo) {
			skocioLevoTimer += Time.deltaTime;
			
			transform.Translate(Vector3.left * 14.4f * Time.deltaTime, Space.World);

			if (skocioLevoTimer > 0.27f) {
			    skocioLevo = false;
			    skocioLevoTimer = 0f;
			    predahPosleSkoka = true;
			    sina = sina - 1;
			    prethodniSkokJeLevo = true;
			}
		}
		
		if (skocioGore) {
			skocioGoreTimer += Time.deltaTime;
			
			if (skocioGoreTimer > 0.27f) {
			    skocioGore = false;
				skocioGoreTimer = 0f;
			    predahPosleSkoka = true;
			    prethodniSkokJeLevo = false;
			}
		}
		
		// A short 0.11 s rest after each jump.
		if (predahPosleSkoka) {
			predahTimer += Time.deltaTime;
			
			if (predahTimer > 0.11f) {
			    predahTimer = 0f;
				predahPosleSkoka = false;
			}
		}
		
	}

	//---------------------------------------------------------------------------

	public void smanjiEnergijuBossaAutoAttack () {
		// Update applies the damage 0.7 s later.
		pauzaZaAutoAttackZvuk = true;
	}
	
	/// <summary>
	/// Damage depends on the player's last ability: base + (Power − 8) × 0.15 × base, so Power 10
	/// with base 100 gives 130. Any other ability value applies no damage but still rolls passives
	/// and plays the hit effect.
	/// </summary>
	public void PogodakMetka () {
		if (pc.poslednjiAbility == 0) {
			HP -= pc.aaSmanjenjeEnergije +
			    ((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * 
			     pc.aaSmanjenjeEnergije);
		}
		if (pc.poslednjiAbility == 1) {
			HP -= pc.a1Damage +
			    ((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a1Damage);
		}
		if (pc.poslednjiAbility == 2) {
			HP -= pc.a2Damage +
			    ((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a2Damage);
		}
		if (pc.poslednjiAbility == 3) {
			HP -= pc.ultiDamage +
			    ((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.ultiDamage);
		}
		
		SpPassives ();
		PerformansPogodkaBossa ();
	}

	/// <summary>
	/// Axe hit: 50 plus a Power bonus computed from the auto-attack damage, followed by the hit
	/// effect and passives.
	/// </summary>
	public void PogodakSekire () {
		HP -= 50f + ((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.aaSmanjenjeEnergije);

		PerformansPogodkaBossa ();
		SpPassives ();
	}
	

	/// <summary>
	/// Rolls 0 to 10 once for the chosen character's passive.
	/// </summary>
	private void SpPassives () {
		float possibility = UnityEngine.Random.Range (0f, 10f);
		
		switch (pc.myCharacter) {
		case PlayerCtrl.character.DemonLord :
			// DemonLord auto-attacks have a 50% chance to burn for 18% over 3 s: 130 gives 7.8 per
			// second. Ability 1 burns 10% per second, and ability 2 repeats its full damage over 3
			// s.
			if (pc.poslednjiAbility == 0 &&
			    possibility >= 0f && possibility < 5f) {
				DamageOverTime (
					(pc.aaSmanjenjeEnergije +
					((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.aaSmanjenjeEnergije)) 
						/ 100f * 18f /3, 3);
			}
			if (pc.poslednjiAbility == 1) {
				DamageOverTime (
					(pc.a1Damage +
			     	((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a1Damage)) / 100f * 10f, 3);
			}
			if (pc.poslednjiAbility == 2) {
				DamageOverTime (
					(pc.a2Damage +
			     	((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a2Damage)) /3f, 3);
			}
			break;
		// 20% chance to deal the auto-attack damage again and show the critical effect for 2 s.
		case PlayerCtrl.character.Desperado :
			if (pc.poslednjiAbility == 0 &&
			    possibility >= 0f && possibility < 2f) {
				HP -= pc.aaSmanjenjeEnergije + 
					((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f *
					pc.aaSmanjenjeEnergije);
				despPasivAA = Instantiate (pc.PassiveCritical, new Vector3(transform.position.x, transform.position.y + 2.5f, transform.position.z - 1.5f), transform.rotation) as GameObject;
				despPasivAA.transform.parent = RotatingUpperBoss.transform;
				Destroy(despPasivAA.gameObject, 2.0f);
			}
			break;
		// 10% chance to shorten the player's cooldowns.
		case PlayerCtrl.character.Gaia :
			if (pc.poslednjiAbility == 0 &&
			    possibility >= 0f && possibility < 1f) {
				pc.DecreaseCooldownGaya();
			}
			break;
		// Auto-attacks add 30% per second for 3 s, and ability 2 heals the player by its scaled
		// damage, capped at basheHp.
		case PlayerCtrl.character.MadScientist :
			if (pc.poslednjiAbility == 0) {
				DamageOverTimeSC (
					(pc.aaSmanjenjeEnergije + 
					((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * 
					pc.aaSmanjenjeEnergije)) / 100f * 30f, 3);
			}
			if (pc.poslednjiAbility == 2) {
				pc.hp += pc.a2Damage + 
					((MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a2Damage);
				if (pc.hp > pc.basheHp) {
					pc.hp = pc.basheHp;
				}
			}
			break;
		}
	}
	
	/// <summary>
	/// Hit feedback: a random explosion sound, a random hit animation and an effect, all skipped
	/// while insigna is set.
	/// </summary>
	public void PerformansPogodkaBossa () {
		if (!insigna) {
			
			// The int overload returns 0 to 6, one value per clip.
			randomZvuk = UnityEngine.Random.Range (0, 7);
			
			if (randomZvuk >= 0 && randomZvuk < 1) {
				zvukEksplozije = zvukEksplozije1;
			}		
			if (randomZvuk >= 1 && randomZvuk < 2) {
				zvukEksplozije = zvukEksplozije2;
			}
			if (randomZvuk >= 2 && randomZvuk < 3) {
				zvukEksplozije = zvukEksplozije3;
			}
			if (randomZvuk >= 3 && randomZvuk < 4) {
				zvukEksplozije = zvukEksplozije4;
			}
			if (randomZvuk >= 4 && randomZvuk < 5) {
				zvukEksplozije = zvukEksplozije5;
			}
			if (randomZvuk >= 5 && randomZvuk < 6) {
				zvukEksplozije = zvukEksplozije6;
			}
			if (randomZvuk >= 6 && randomZvuk < 7) {
				zvukEksplozije = zvukEksplozije7;
			}

			GetComponent<AudioSource>().volume = 1;
			
			GetComponent<AudioSource>().PlayOneShot(zvukEksplozije);
			
			// Returns 0 to 5 to choose the hit animation.
			randomZvuk = UnityEngine.Random.Range (0, 6);
			
			if (randomZvuk >= 0 && randomZvuk < 1) {
				RotatingBoss.GetComponent<Animation>().Play ("BossPogodjen1");
			}
			if (randomZvuk >= 1 && randomZvuk < 2) {
				RotatingBoss.GetComponent<Animation>().Play ("BossPogodjen2");
			}
			if (randomZvuk >= 2 && randomZvuk < 3) {
				RotatingBoss.GetComponent<Animation>().Play ("BossPogodjen3");
			}
			if (randomZvuk >= 3 && randomZvuk < 4) {
				RotatingBoss.GetComponent<Animation>().Play ("BossPogodjen4");
			}
			if (randomZvuk >= 4 && randomZvuk <= 5) {
				RotatingBoss.GetComponent<Animation>().Play ("BossPogodjen5");
			}
			if (randomZvuk >= 5 && randomZvuk <= 6) {
				RotatingBoss.GetComponent<Animation>().Play ("BossPogodjen6");
			}

			// Champion 5 always gets the green boom, parented and removed after 0.7 s. Others get
			// one of two short explosions.
			if (MainMenu.variables.chosenChampion == 5) {
					PojavaBooma = Instantiate (zeleniBoom, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z - 7), Quaternion.Euler(new Vector3(20, 0, 0))) as GameObject;
					PojavaBooma.transform.parent = RotatingUpperBoss.transform;
					Destroy(PojavaBooma, 0.7f);
			} else {
				if (UnityEngine.Random.Range(0f, 1f) > 0.6f) {
					ExplozijaPojava = Instantiate (Explozija, new Vector3(transform.position.x, transform.position.y + 4, transform.position.z - 2.5f), transform.rotation) as GameObject;
					ExplozijaPojava.transform.parent = RotatingUpperBoss.transform;
					Destroy(ExplozijaPojava.gameObject, 0.45f);
				} else {
					ExplozijaPojava = Instantiate (Explozija1, new Vector3(transform.position.x + UnityEngine.Random.Range(0f, 1f),
					                                                       transform.position.y + 1.5f + UnityEngine.Random.Range(0f, 2f), transform.position.z - 2.5f), transform.rotation) as GameObject;
					ExplozijaPojava.transform.parent = RotatingUpperBoss.transform;
					Destroy(ExplozijaPojava.gameObject, 0.35f);
				}
			}
		}
	}	
	
	/// <summary>
	/// Requests a lane change after 2 s; repeated calls while one is pending change nothing.
	/// </summary>
	public void plejerUIstojTraci () {
		
		if (promeniBossuTrakuPosleSekunde == false) {
			promeniBossuTrakuPosleSekunde = true;
		}
		
	}
}
