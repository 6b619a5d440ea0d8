/*
 * Drives one pooled big minion in a four-lane runner: it moves down its lane, faces the player,
 * shoots a laser every few seconds, dodges into other lanes when raycasts find blockers or
 * minions, takes damage from the player's attacks and champion passives, and either explodes or
 * falls into a gap. OnEnable resets every flag and works out the starting lane and HP. Update runs
 * all timers and raycasts each frame. UnistenjeMinjona and DestroyCall end the minion, reset its
 * parts and deactivate it so the pool can enable it again. Most shared state sits on PlayerCtrl
 * (pc): target, counters, damage values and game mode flags.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Relies on an Animator on RotatingMinion, Animation components on RotatingMinion, AnimatingMinjon
/// and RotatingGornjiDeo, an AudioSource on this object, and a GameObject named "_PLAYER" plus one
/// tagged "Player" in the scene.
/// </summary>
public class Ai_BigMinion : MonoBehaviour {
	
	Animator anim;
	public int idleBool;
	public int idleShoot;
	/// <summary>
	/// Makes sure the pc.OHM3G4 hit is applied only once per activation; OnEnable clears it.
	/// </summary>
	public bool omegaProsla = false;
	/// <summary>
	/// Seconds since the last HP increase in game modes 2 and 3; it resets to zero after each 15 s
	/// step.
	/// </summary>
	public float vremePovecavanjeHP = 0;
	
	/// <summary>
	/// Counts up to 2 s while pauzaSkoka is set, then both are cleared; the lane-change methods set
	/// pauzaSkoka after each jump they start.
	/// </summary>
	float vremePauzeSkoka = 0;
	bool pauzaSkoka = false;
	
	public GameObject minionsDeath;
	public GameObject zeleniBoom;
	private GameObject PojavaBooma;
	PlayerCtrl pc;
	public GameObject target;
	/// <summary>
	/// Set while the minion is caught by the lasso; Update releases it once z drops below -0.5, or
	/// reports it to pc if the minion falls while caught.
	/// </summary>
	public bool uhvacenLasom = false;
	/// <summary>
	/// True once the player has touched this minion, so pc.Target is cleared when it dies, falls or
	/// leaves the track.
	/// </summary>
	public bool ovoJeMetaKojaJeDodirnuta = false;
	/// <summary>
	/// Set when a ray hits a "Prazno" collider; from then on the ability target marker stays hidden
	/// and kills stop counting toward crash stats.
	/// </summary>
	public bool paoJeUProvaliju = false;
	public bool prosaoQTE = false;
	bool pritisnutTarget = false;
	
	bool insigna = false;
	float insignaTimer = 0;
	public GameObject InsignaModel;
	GameObject InsignaModelPojava;
	public GameObject Laser;
	public GameObject IspaljivanjePucnjaMiniona;
	GameObject IspaljivanjePucnjaMinionaPojava;
	public GameObject Burn;
	GameObject BurnPojava;
	public GameObject zlatnaPrasina;
	GameObject zlatnaPrasinaPojava;
	public AudioClip zvukShot1;
	public AudioClip zvukShot2;
	public AudioClip zvukShot3;
	public AudioClip zvukShot4;
	public AudioClip zvukShot5;
	public AudioClip zvukShot6;
	public AudioClip zvukShot7;
	AudioClip zvukShot;
	public AudioClip zvukSkok1;
	public AudioClip zvukSkok2;
	public AudioClip zvukSkok3;
	public AudioClip zvukSkok4;
	AudioClip zvukSkok;
	float randZvuk;
	GameObject LaserPojava;
	public AudioClip zvukMinionCrash1;
	public AudioClip zvukMinionCrash2;
	public AudioClip zvukMinionCrash3;
	public AudioClip zvukMinionExplozija2;
	public AudioClip zvukMinionExplozija;
	float randomZvuk;
	/// <summary>
	/// Delays the damage of an auto attack: smanjiEnergijuAutoAttack sets it, and Update applies
	/// the damage 0.7 s later.
	/// </summary>
	bool pauzaZaAutoAttackZvuk = false;
	float pauzaZaAutoAttackZvukTimer = 0;
	
	/// <summary>
	/// Accumulates up to 4 s; at that point paliLaser is set and stays set until Update's firing
	/// conditions allow a shot.
	/// </summary>
	float paliLaserTimer = 0;
	bool paliLaser = false;
	
	public float distance;
	public GameObject AnimatingMinjon;
	
	/// <summary>
	/// Last completed jump direction, read by PromeniTraku for lanes 2 and 3.
	/// </summary>
	bool prethodniSkokJeLevo = false;
	bool skocioGore = false;
	float skocioGoreTimer = 0;
	bool predahPosleSkoka = false;
	float predahTimer = 0;
	bool paoJe = false;
	bool skocioLevo = false;
	float skocioLevoTimer = 0;
	bool skocioDesno = false;
	float skocioDesnoTimer = 0;
	bool sageoSe = false;
	
	public Transform RotatingMinion;
	public Transform RotatingGornjiDeo;
	public Transform Minion;
	public Transform Dim;
	public Transform Vatra;
	public Transform Eksplozija;
	Transform PojavaDima;
	Transform PojavaVatre;
	Transform PojavaEksplozije;
	public Transform Eksplozija1;
	Transform PojavaEksplozije1;
	
	public AudioClip zvukEksplozije;
	/// <summary>
	/// Starting value only; OnEnable and DestroyCall both set HP to 200 before any use.
	/// </summary>
	public double HP = 130;
	/// <summary>
	/// Lane index, 1 to 4 from left to right, matching the four x positions in OnEnable and
	/// PotvrdaSine; 0 means not yet on a known lane.
	/// </summary>
	public int sina = 0;
	GameObject Player;
	public bool ukljucenDim = false;
	public bool ukljucenaVatra = false;
	public bool eskplodirao = false;
	
	/// <summary>
	/// While falling, Update counts padanjeMinjonaTimer up to 0.95 s and then destroys the minion.
	/// </summary>
	bool padanjeMinjona = false;
	float padanjeMinjonaTimer = 0;
	
	/// <summary>
	/// Local poses of the two animated parts captured on enable; DestroyCall puts them back so the
	/// next activation starts from the same pose.
	/// </summary>
	Vector3 startRot;
	Vector3 startPos;
	Vector3 startRot1;
	Vector3 startPos1;
        
    GameObject despPasivAA;   
        
    /// <summary>
    /// Runs each time the pooled object is enabled, so every runtime flag must be reset here.
    /// Animation hashes and component lookups come first because later steps and Update use them.
    /// </summary>
    void OnEnable () {
		anim = RotatingMinion.GetComponent<Animator>();
		idleBool = Animator.StringToHash("Idle2");
		idleShoot = Animator.StringToHash("Shoot");

        omegaProsla = false;
		vremePovecavanjeHP = 0;
		uhvacenLasom = false;
		padanjeMinjona = false;
		ovoJeMetaKojaJeDodirnuta = false;
		paoJeUProvaliju = false;
		pritisnutTarget = false;
		insigna = false;
		insignaTimer = 0;
		pauzaZaAutoAttackZvuk = false;
		pauzaZaAutoAttackZvukTimer = 0;
		paliLaserTimer = 0;
		paliLaser = false;
		prethodniSkokJeLevo = false;
		skocioGore = false;
		skocioGoreTimer = 0;
		predahPosleSkoka = false;
		predahTimer = 0;
		paoJe = false;
		skocioLevo = false;
		skocioLevoTimer = 0;
		skocioDesno = false;
		skocioDesnoTimer = 0;
		sageoSe = false;
		prosaoQTE = false;
		// Base HP is 200 before the mode scaling below; the field initializer value is never used.
		HP = 200;
		ukljucenDim = false;
		ukljucenaVatra = false;
		eskplodirao = false;
		padanjeMinjona = false;
		padanjeMinjonaTimer = 0;

		// Update turns the minion toward this object every frame, so it has to exist when the
		// minion is enabled.
		Player = GameObject.Find ("_PLAYER");
		
		// Maps the spawn x to a lane index within 0.1 units. The lanes are about 4.03 apart, so at
		// most one test matches; a spawn elsewhere leaves sina at 0, and then neither lane-change
		// method moves the minion.
		if (System.Math.Abs (transform.position.x - (-5.567297f)) < 0.1f) {
			sina = 1;
		}
		if (System.Math.Abs (transform.position.x - (-1.535296f)) < 0.1f) {
			sina = 2;
		}
		if (System.Math.Abs (transform.position.x - (2.496704f)) < 0.1f) {
			sina = 3;
		}
		if (System.Math.Abs (transform.position.x - (6.528706f)) < 0.1f) {
			sina = 4;
		}

		// Reads the parts' local poses before the animations are stopped, so the pose restored
		// later is the one from spawn time.
		startPos = RotatingMinion.localPosition;
		startRot = RotatingMinion.localEulerAngles;
		
		startPos1 = AnimatingMinjon.transform.localPosition;
		startRot1 = AnimatingMinjon.transform.localEulerAngles;
		
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
		padanjeMinjona = false;
		HP = 200;
		ukljucenDim = false;
		ukljucenaVatra = false;
		eskplodirao = false;
		
		
		// Campaign scaling grows with the level: at level 10, 200 * 1.04^10 is about 296 HP.
		if(MainMenu.gameMode == 1){
			HP = HP * System.Math.Pow(1.04f, MainMenu.level);
		}
		
		
		if (MainMenu.gameMode == 2) {
			
			// Endless scaling grows with distance run: at 5000 meters, 5000 / 500 * 15 adds 150,
			// giving 350 HP.
			HP = HP + pc.brojPredjenihMetara / 500f * 15;
		}
		RotatingMinion.GetComponent<Animation>().Stop ();
		AnimatingMinjon.GetComponent<Animation>().Stop ();
		RotatingGornjiDeo.GetComponent<Animation>().Stop ();

		// Makes an early lane choice at spawn, using the lane found above.
		PromeniTraku ();

	}
	
	/// <summary>
	/// Random.Range with int arguments returns 0 to 3, so each of the four jump clips is picked
	/// with equal odds. Volume is randomised between 0.4 and 0.7 before playing.
	/// </summary>
	void ZvukSkok(){
		float rnd = Random.Range(0,4);
		if (rnd >= 0 && rnd < 1) {
			zvukSkok = zvukSkok1;
		}
		if (rnd >= 1 && rnd < 2) {
			zvukSkok = zvukSkok2;
		}
		if (rnd >= 2 && rnd < 3) {
			zvukSkok = zvukSkok3;
		}
		if (rnd >= 3 && rnd <= 4) {
			zvukSkok = zvukSkok4;
		}
		GetComponent<AudioSource>().volume = 0.4f + Random.Range (0f, 0.3f);
		GetComponent<AudioSource>().PlayOneShot(zvukSkok);
	}
	
	/// <summary>
	/// Marks the minion as lassoed; setting prosaoQTE as well counts the catch as a passed
	/// quick-time event.
	/// </summary>
	void UhvacenLasom(){
		uhvacenLasom = true;
		prosaoQTE = true;
	}
	
	/// <summary>
	/// Snaps x to the exact centre of the current lane after a jump. A side jump covers about 14.4
	/// * 0.27 = 3.9 units plus whatever the last frame overshoots, not exactly the 4.03 lane gap,
	/// so a stray x has to be corrected.
	/// </summary>
	void PotvrdaSine(){
		switch(sina) {
		case 1:
			transform.position = new Vector3(-5.567297f, transform.position.y, transform.position.z);
			break;
		case 2:
			transform.position = new Vector3(-1.535296f, transform.position.y, transform.position.z);
			break; 
		case 3:
			transform.position = new Vector3(2.496704f, transform.position.y, transform.position.z);
			break;
		case 4:
			transform.position = new Vector3(6.528706f, transform.position.y, transform.position.z);
			break;
		}
	}
	
	/// <summary>
	/// Runs the minion's whole per-frame behaviour in a fixed order: HP growth, timers, lasso and
	/// ability-target state, delayed auto-attack damage, laser fire, collision raycasts, damage
	/// effects, death, facing, movement, cleanup off-track, and finally jump and fall timers.
	/// </summary>
	void Update () {
		
		if (MainMenu.gameMode == 2 || MainMenu.gameMode == 3) {
			
			vremePovecavanjeHP += Time.deltaTime;
			if (vremePovecavanjeHP > 15) {
				// Adds level * 15 HP every 15 s: at level 4 that is +60 each step.
				HP = HP + MainMenu.level * 15;
				vremePovecavanjeHP = 0;
			}
		}
		
		if (pauzaSkoka) {
			vremePauzeSkoka += Time.deltaTime;
			if (vremePauzeSkoka > 2) {
				pauzaSkoka = false;
				vremePauzeSkoka = 0;
			}
		}
		
		
		if (padanjeMinjona) {
			prosaoQTE = true;
		}

		if (uhvacenLasom && padanjeMinjona) {
			pc.unistenUhvacenLasom = true;
			uhvacenLasom = false;
		}

		// The distance decides below whether the ability target marker is shown.
		distance = Vector3.Distance(transform.position, pc.transform.position);

        // Applies one hit the first time pc.OHM3G4 is seen set during this activation.
        if(pc.OHM3G4 && !omegaProsla) {
            PogodakMetka();
            omegaProsla = true;
        }

		
		// Shows the target marker and enables touch only within range of the selected ability:
		// short under 30, medium under 70, long under 90. The messages go to components on this
		// same object, every frame.
		if (pc.abilityTarget && !paoJeUProvaliju)
		{
			if ((pc.abilityShortDistance && (distance < 30)) || (pc.abilityLongDistance && (distance < 90)) || (pc.abilityMediumDistance && (distance < 70)))
			{

				target.SetActive(true);
				gameObject.SendMessage("ukljuciTouch");
				
			} else 
			{
				
				target.SetActive(false);
				gameObject.SendMessage("iskljuciTouch");
				
			}
			
		} else 
		{
			target.SetActive(false);
			gameObject.SendMessage("iskljuciTouch");
		}
		
		// Delayed auto-attack hit: after 0.7 s it plays the sound, spins the upper body with one
		// of three clips, subtracts damage (doubled with the damage power-up) and applies champion
		// passives.
		if (pauzaZaAutoAttackZvuk) {
			pauzaZaAutoAttackZvukTimer += Time.deltaTime;
			if (pauzaZaAutoAttackZvukTimer > 0.7f) {
				pauzaZaAutoAttackZvukTimer = 0;
				pauzaZaAutoAttackZvuk = false;
				GetComponent<AudioSource>().PlayOneShot(zvukEksplozije);
				randomZvuk = Random.Range(0, 3);
				if(randomZvuk >= 0 && randomZvuk < 1){
					RotatingGornjiDeo.GetComponent<Animation>().Play ("VrtenjeGornjegDelaMinjona180");
				}
				if(randomZvuk >= 1 && randomZvuk < 2){
					RotatingGornjiDeo.GetComponent<Animation>().Play ("VrtenjeGornjegDelaMinjona180a");
				}
				if(randomZvuk >= 2 && randomZvuk < 3){
					RotatingGornjiDeo.GetComponent<Animation>().Play ("VrtenjeGornjegDelaMinjona180b");
				}

				if (pc.puDamageIncrease) {
					
					HP -= 2* PlayerCtrl.CalculateAbility(MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8, 0.15f,pc.aaSmanjenjeEnergije, 1);
				} 
				else
				{
					HP -= PlayerCtrl.CalculateAbility(MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8, 0.15f,pc.aaSmanjenjeEnergije, 1);
				}
				SpPassives ();
			}
		}
		
		// Firing waits while the minion is falling, lassoed, or pc blocks abilities, is reviving
		// or has finished the level. paliLaser is cleared only when a shot goes off, so a blocked
		// shot fires on the first frame the block ends.
		if (paliLaser && !paoJeUProvaliju && !pc.preventingAbillitiesTimer && !pc.trajanjeRevive && !uhvacenLasom && !pc.zavrsioNivo) {

			// Int Random.Range(0, 5) gives 0 to 4, so only the first five shot clips can be
			// picked.
			randomZvuk = Random.Range(0, 5);
			if(randomZvuk >= 0 && randomZvuk < 1){
				zvukShot = zvukShot1;
			}
			if(randomZvuk >= 1 && randomZvuk < 2){
				zvukShot = zvukShot2;
			}
			if(randomZvuk >= 2 && randomZvuk < 3){
				zvukShot = zvukShot3;
			}
			if(randomZvuk >= 3 && randomZvuk < 4){
				zvukShot = zvukShot4;
			}
			if(randomZvuk >= 4 && randomZvuk < 5){
				zvukShot = zvukShot5;
			}
			if(randomZvuk >= 5 && randomZvuk < 6){
				zvukShot = zvukShot6;
			}
			if(randomZvuk >= 6 && randomZvuk <= 7){
				zvukShot = zvukShot7;
			}

			GetComponent<AudioSource>().volume = 0.3f + Random.Range (0, 0.24f);
			GetComponent<AudioSource>().PlayOneShot(zvukShot);
			RotatingGornjiDeo.GetComponent<Animation>().Play ("IspaljivanjeMinionMetka");
			anim.SetBool(idleShoot, true);
			// The Shoot flag is cleared by UgasiShoot 2.125 s later.
			Invoke ("UgasiShoot", 2.125f);
			IspaljivanjePucnjaMinionaPojava = Instantiate(IspaljivanjePucnjaMiniona, new Vector3(transform.position.x, transform.position.y + 3.3f, transform.position.z -1), transform.rotation) as GameObject;
			
			IspaljivanjePucnjaMinionaPojava.transform.parent = RotatingGornjiDeo.transform;
			Destroy(IspaljivanjePucnjaMinionaPojava.gameObject, 1);
			LaserPojava = Instantiate(Laser, new Vector3(transform.position.x, transform.position.y + 3f, transform.position.z), transform.rotation) as GameObject;
			
			// Records this minion on the laser as its shooter.
			Laser ls = LaserPojava.GetComponent<Laser>();
			ls.minjonKojiJePucao = this.gameObject;
			
			
			paliLaser = false;
		}
		
		
		
		
		RaycastHit hit;	
		
		
		// Obstacle rays cast 21 units along the negative forward axis from two heights; the second
		// runs only if the first hits nothing. Every hit goes through OnEnter.
		if(Physics.Raycast(transform.position + transform.up, -transform.forward, out hit,21f)){
			OnEnter(hit.collider, hit.distance);
		} 
		else if(Physics.Raycast(transform.position + Vector3.up * 3, -transform.forward, out hit,21f)){
			OnEnter(hit.collider, hit.distance);
		}

		if(Physics.Raycast(transform.position - transform.forward, -transform.forward, out hit,21f)){
			OnEnter(hit.collider, hit.distance);
		}

		
		// A ray cast straight down finds gaps and ground markers; it is skipped during side jumps
		// so the lane being crossed does not count.
		if(Physics.Raycast(transform.position + (2f * transform.up), -transform.up, out hit,155f) && !skocioDesno && !skocioLevo){
			
			OnEnter(hit.collider, hit.distance);
		}

		// With a boss present, an extra 22-unit ray along the forward axis lets the boss trigger a
		// lane change.
		if(pc.bossInScene && Physics.Raycast(transform.position + transform.up, transform.forward, out hit,22f)){
			
			OnEnter(hit.collider, hit.distance);
		}
		
		// Damage stages: smoke appears between 64.8 and 99 HP and fire between 33.3 and 64.8. For
		// champion 3 fire appears at any HP from 0 to 99. Each flag makes sure the effect spawns
		// only once per life.
		if ((HP > 64.8f) && (HP <99) && !ukljucenDim ) {
			PojavaDima = Instantiate(Dim, new Vector3(transform.position.x, transform.position.y + 7, transform.position.z), Quaternion.Euler (new Vector3(270,0,0))) as Transform;
			
			PojavaDima.transform.parent = AnimatingMinjon.transform;
			ukljucenDim = true;
		}
		
		if (((HP > 33.3f) && (HP < 64.8f) && !ukljucenaVatra) || (HP > 0 && (HP < 99) && !ukljucenaVatra && MainMenu.variables.chosenChampion == 3) ){
			PojavaVatre = Instantiate(Vatra, new Vector3(transform.position.x, transform.position.y + 6, transform.position.z - 0.5f), Quaternion.Euler (new Vector3(0,0,0))) as Transform;
			
			PojavaVatre.transform.parent = AnimatingMinjon.transform;
			ukljucenaVatra = true;
		}
		
		// Below 0.1 HP counts as dead; eskplodirao makes sure the death runs once.
		if (HP < 0.1f && !eskplodirao) {
			UnistenjeMinjona();
			
		}
		
		// Zeroing y keeps the facing rotation to yaw only. The Slerp factor deltaTime * 6 turns
		// about 10% of the remaining angle per frame at 60 fps.
		Vector3 relativePos = Player.transform.position - RotatingMinion.transform.position;
		relativePos.y = 0;
		Quaternion rotation = Quaternion.LookRotation(relativePos);
		RotatingMinion.transform.rotation = Quaternion.Slerp(RotatingMinion.transform.rotation, rotation, Time.deltaTime * 6f);
		
		// The frame a lassoed minion passes z -0.5 releases it and restores the Desperado's speed
		// instead of moving. Otherwise it moves along its local forward at pc.speed - 4, for
		// example 16 units/s when the speed is 20.
		if (uhvacenLasom && transform.position.z < -0.5f) {
			pc.VratiDesperadoBrzinu();
			uhvacenLasom = false;

		} else {
			transform.Translate (Vector3.forward * (pc.speed - 4) * Time.deltaTime);
		}
			
		// Past z -100 the minion has left the track: it is taken off the live count, added to the
		// combo and returned to the pool.
		if (transform.position.z < -100) {
			
			pc.brojMinjona--;
			pc.comboMinions++;
			if (ovoJeMetaKojaJeDodirnuta) {
				pc.Target = null;
			}
			DestroyCall();
			
		}
		
		// Set by pojavazlatnaPrasina. After 0.05 s it spawns the insignia model and schedules a
		// hit 0.34 s later.
		if (insigna) {
			insignaTimer += Time.deltaTime;
			if (insignaTimer > 0.05f) {
				InsignaModelPojava = Instantiate(InsignaModel, new Vector3(transform.position.x, transform.position.y + 4.2f, transform.position.z + 7), 
				                                 transform.rotation) as GameObject;
				
					Invoke ("PogodakMetka", 0.34f);
				
				
				Destroy(InsignaModelPojava.gameObject, 3.5f);
				insignaTimer = 0;
				insigna = false;
			}
			
		}
		
		paliLaserTimer += Time.deltaTime;
		
		if (paliLaserTimer > 4) {
			paliLaserTimer = 0;
			paliLaser = true;
		}
		
		
		
		// A side jump moves 14.4 units/s for 0.27 s. The lane index changes only when the jump
		// ends, then the short rest starts and x is snapped.
		if (skocioDesno) {
			skocioDesnoTimer += Time.deltaTime;
			transform.Translate (Vector3.right * 14.4f * Time.deltaTime);
			
			if (skocioDesnoTimer > 0.27f) {
				
				skocioDesno = false;
				skocioDesnoTimer = 0;
				predahPosleSkoka = true;
			
				sina++;
				prethodniSkokJeLevo = false;
				//pomeranje ukoliko nije bilo savrseno
				PotvrdaSine();
			}
		}
		
		if (skocioLevo) {
			skocioLevoTimer += Time.deltaTime;
			transform.Translate (Vector3.left * 14.4f * Time.deltaTime);
			
			if (skocioLevoTimer > 0.27f) {
				
				skocioLevo = false;
				skocioLevoTimer = 0;
				predahPosleSkoka = true;

				// prethodniSkokJeLevo records the direction of the last jump so lanes 2 and 3
				// prefer to keep moving the same way. A right or upward jump clears it.
				sina--;
				prethodniSkokJeLevo = true;
				//pomeranje ukoliko nije bilo savrseno
				PotvrdaSine();

			}

		}
		
		// An upward jump does not change lanes; it only runs the same 0.27 s timer and then the
		// snap.
		if (skocioGore) {
			skocioGoreTimer += Time.deltaTime;

			if (skocioGoreTimer > 0.27f) {
				
				skocioGore = false;
				skocioGoreTimer = 0;
				predahPosleSkoka = true;
				prethodniSkokJeLevo = false;
				//pomeranje ukoliko nije bilo savrseno
				PotvrdaSine();

			}
		}
		
		// A short 0.11 s rest after each jump.
		if (predahPosleSkoka) {
			predahTimer += Time.deltaTime;
			if (predahTimer > 0.11f) {
				predahTimer = 0;
				predahPosleSkoka = false;
			}
		}
		
		// A falling minion is destroyed 0.95 s after it hits a gap, which gives the fall animation
		// time to play.
		if (padanjeMinjona) {
			padanjeMinjonaTimer += Time.deltaTime;
			if (padanjeMinjonaTimer > 0.95f) {
				padanjeMinjonaTimer = 0;
				UnistenjeMinjona();
			}
		}
		
	}
	
	/// <summary>
	/// Called when the player touches this minion. It becomes pc.Target, and the touch goes either
	/// to ability targeting or to the Viking ultimate; the ultimate path also queues a hit half a
	/// second later.
	/// </summary>
	public void DodirnutMinion()
	{
		ovoJeMetaKojaJeDodirnuta = true;
		pc.Target = this.gameObject;
		if (!pc.ultimateTouch) {
			pc.DetektovanTargetZaAbility();
		} else
		{
			pc.DetektovanUltimateVikinga();
			UnistiMinjonaPosleSkokaVikinga();
		}
	}
	
	void UnistiMinjonaPosleSkokaVikinga()
	{
		StartCoroutine(PauzaPreUnistenjaMinjona());
	}
	
	/// <summary>
	/// The 0.5 s wait lets the Viking ultimate play before the hit lands; the hit uses
	/// pc.poslednjiAbility to choose its damage.
	/// </summary>
	IEnumerator PauzaPreUnistenjaMinjona(){
		yield return new WaitForSeconds(0.5f);

        PogodakMetka();
	}
	
	/// <summary>
	/// Sorts a ray hit by the collider's name or tag. Lane-change and jump triggers are ignored
	/// while a jump is in progress or the minion is falling, so one jump cannot start on top of
	/// another.
	/// </summary>
	void OnEnter (Collider collision, float dist) {
		if(collision.gameObject.name == "_PLAYER" && !eskplodirao && !padanjeMinjona){
			
		}
		
		// Running into pillars counts as taking a hit.
		if(collision.gameObject.name == "Pillars") {
            PogodakMetka();
		}
		
		if(collision.gameObject.name == "AirJumper" && !skocioLevo && !skocioDesno && !skocioGore && !padanjeMinjona){
			PromeniTraku ();
			
		}
		
		if(collision.gameObject.name == "stop" && !skocioLevo && !skocioDesno && !skocioGore && !padanjeMinjona){
			PromeniTraku ();
			
		}
		
		if(collision.gameObject.name == "jump" && !skocioLevo && !skocioDesno && !skocioGore && !padanjeMinjona){
			AnimatingMinjon.GetComponent<Animation>().Play("JumpMinion");
			skocioGore = true;
			ZvukSkok();
		}
		
		// Falling is set once; later hits on the gap are ignored.
		if (collision.gameObject.name == "Prazno" && !padanjeMinjona) {
			AnimatingMinjon.GetComponent<Animation>().Play("PadanjeMinjona");
			padanjeMinjona = true;
			paoJeUProvaliju = true;
			if(ovoJeMetaKojaJeDodirnuta){
				pc.Target = null;
			}

		}

		
		if(collision.gameObject.tag == "boss" && !skocioLevo && !skocioDesno && !skocioGore && !padanjeMinjona){
			PromeniTraku ();
			
		}
		
		// Only another minion closer than 10 units triggers a dodge, using the longer-range checks
		// in PromeniTrakuZbogMiniona.
		if(collision.gameObject.tag == "minion" && !skocioLevo && !skocioDesno && !skocioGore && !padanjeMinjona && dist < 10){
			PromeniTrakuZbogMiniona ();

		}

	}
	
	/// <summary>
	/// Dodges a minion ahead: middle lanes try left first and then right, edge lanes can only go
	/// inward. A side is rejected if IsObstacle*Far finds a gap or another minion or stop marker
	/// there. Nothing happens in the tutorial.
	/// </summary>
	public void PromeniTrakuZbogMiniona(){
		if (!MainMenu.tutorial) {
			if (sina != 1 && sina != 4) {
				if (!IsObstacleLeftFar ()) {
					SkociLevoAi ();
					pauzaSkoka = true;
				} else if (!IsObstacleRightFar ()) {
					
					SkociDesnoAi ();
					pauzaSkoka = true;
				} 
				
				
			}
			
			if (sina == 1) {
				if (!IsObstacleRightFar ()) {
					SkociDesnoAi ();
					pauzaSkoka = true;
				} 
				
			}
			
			if (sina == 4 ) {
				if (!IsObstacleLeftFar ()) {
					SkociLevoAi ();
					pauzaSkoka = true;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Picks a lane change for general obstacles, checking only for gaps. Edge lanes go inward, and
	/// lanes 2 and 3 first try the direction of the last jump. sina and prethodniSkokJeLevo change
	/// only when a jump finishes, so at most one branch runs per call.
	/// </summary>
	public void PromeniTraku(){
		if (!MainMenu.tutorial) {
	
			
		
		
			if (sina == 4 ) {
				if (!IsHoleLeft ()) {
					SkociLevoAi ();
				}  
				
				
			}
			
			
			if (sina == 1) {
				if (!IsHoleRight ()) {
					SkociDesnoAi ();
				} 
				
				
			}
			
			
			
			if (sina == 2  && !prethodniSkokJeLevo) {
				if (!IsHoleRight ()) {
					SkociDesnoAi ();
					pauzaSkoka = true;
				} else if (!IsHoleLeft ()) {
					
					
					SkociLevoAi ();
					pauzaSkoka = true;
				}
				
				
			}
			
			if (sina == 2  && prethodniSkokJeLevo) {
				if (!IsHoleLeft ()) {
					
					
					SkociLevoAi ();
					pauzaSkoka = true;
				} else if (!IsHoleRight ()) {
					SkociDesnoAi ();
					pauzaSkoka = true;
				}
				
				
			}
			
			if (sina == 3 && !prethodniSkokJeLevo) {
				if (!IsHoleRight ()) {
					SkociDesnoAi ();
					pauzaSkoka = true;
				} else if (!IsHoleLeft ()) {
					
					
					SkociLevoAi ();
					pauzaSkoka = true;
				}
				
				
			}
			
			if (sina == 3   && prethodniSkokJeLevo) {
				if (!IsHoleLeft ()) {
					
					
					SkociLevoAi ();
					pauzaSkoka = true;
				} else if (!IsHoleRight ()) {
					SkociDesnoAi ();
					pauzaSkoka = true;
				}
				
				
			}
		}
	}
	
	/// <summary>
	/// Starts a left jump; Update moves the minion and updates the lane once the 0.27 s timer
	/// expires.
	/// </summary>
	void SkociLevoAi () {
		AnimatingMinjon.GetComponent<Animation>().Play("JumpMinion");
		
		
		ZvukSkok();
		skocioLevo = true;
	}
	
	void SkociDesnoAi () {
		AnimatingMinjon.GetComponent<Animation>().Play("JumpMinion");
		
		
		ZvukSkok();
		skocioDesno = true;
	} 
	
	/// <summary>
	/// Clears the Shoot parameter set by the laser shot; it is invoked by name 2.125 s after each
	/// shot.
	/// </summary>
	public void UgasiShoot () {
		anim.SetBool("Shoot", false);
	}
	
	/// <summary>
	/// Flat 80 HP damage.
	/// </summary>
	public void recastEnergijeVikinga() { 
		HP -= 80;
	}
	
	/// <summary>
	/// Schedules the delayed auto-attack damage in Update and shows the impact effect right away.
	/// </summary>
	public void smanjiEnergijuAutoAttack () {
		pauzaZaAutoAttackZvuk = true;
		if (MainMenu.variables.chosenChampion == 5) {
			
			// Champion 5 shows the green effect only below 130 HP. It is parented to the upper
			// body and removed after 0.7 s, as the other champions' explosion.
			if (HP < 130) {
				PojavaBooma = Instantiate (zeleniBoom, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z - 7), Quaternion.Euler (new Vector3(20, 0, 0))) as GameObject;
				PojavaBooma.transform.parent = RotatingGornjiDeo.transform;
				Destroy(PojavaBooma, 0.7f);
			}
		}
		else {
			
			
			PojavaEksplozije = Instantiate (Eksplozija, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z), Quaternion.Euler (new Vector3(20, 0, 0))) as Transform;
			
			Destroy(PojavaEksplozije.gameObject, 0.7f);
		}
	}
	
	/// <summary>
	/// Same as smanjiEnergijuAutoAttack, but it primes the timer at 0.7 so Update's next frame
	/// pushes it past the threshold and the damage lands on the following frame.
	/// </summary>
	public void smanjiEnergijuAutoAttackBezPauze () {
		pauzaZaAutoAttackZvuk = true;

		pauzaZaAutoAttackZvukTimer = 0.7f;

		if (MainMenu.variables.chosenChampion == 5) {
			
			if (HP < 130) {
				PojavaBooma = Instantiate (zeleniBoom, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z - 7), Quaternion.Euler (new Vector3(20, 0, 0))) as GameObject;
				PojavaBooma.transform.parent = RotatingGornjiDeo.transform;
				Destroy(PojavaBooma, 0.7f);
			}
		}
		else {
			
			
			PojavaEksplozije = Instantiate (Eksplozija, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z), Quaternion.Euler (new Vector3(20, 0, 0))) as Transform;
			
			Destroy(PojavaEksplozije.gameObject, 0.7f);
		}
	}
	
	/// <summary>
	/// Immediate auto-attack damage with no delay, doubled while the damage power-up is on.
	/// </summary>
	public void smanjiEnergiju () {
		if (pc.puDamageIncrease) {
			HP -= pc.aaSmanjenjeEnergije * 2;
		}
		else {
			HP -= pc.aaSmanjenjeEnergije;
		}
		
		GetComponent<AudioSource>().PlayOneShot(zvukEksplozije);
	}
	
	/// <summary>
	/// Shows gold dust for 5 s and arms the insignia, which Update turns into a hit shortly after.
	/// </summary>
	public void pojavazlatnaPrasina () {
		zlatnaPrasinaPojava = Instantiate(zlatnaPrasina, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z), 
		                                  transform.rotation) as GameObject;
		zlatnaPrasinaPojava.transform.parent = RotatingGornjiDeo.transform;
		Destroy(zlatnaPrasinaPojava.gameObject, 5f);
		
		insigna = true;
	}
	
	
	
	
	/// <summary>
	/// Ends the minion's life; only the first call does the full work, because eskplodirao is set
	/// at the end. It rewards the player, updates counters, plays a crash clip and effect, and
	/// schedules DestroyCall to return the object to the pool.
	/// </summary>
	public void UnistenjeMinjona () {
		
		if (ovoJeMetaKojaJeDodirnuta) {
			pc.Target = null;
		}
		
		
		
		pritisnutTarget = true;
		
		if (!eskplodirao) {
			// Adds 5 ultimate energy, capped at 100: 88 becomes 93, and 92 becomes 100.
			if (pc.ultimateEnergy <= 90) {
				pc.ultimateEnergy += 5;
			}
			else {
				pc.ultimateEnergy = 100;
			}
			
			// A death during a jump also shakes the player.
			if (skocioGore || skocioDesno || skocioLevo) {
				pc.ZatresiSeKadTeMinjonUdari ();
			}
			
			HP = 0;
			randomZvuk = Random.Range(0f, 3f);
			GetComponent<AudioSource>().volume = 0.3f + Random.Range (0f, 3f);
			pc.brojMinjona--;
			
			// Minions lost to a gap do not count as crashed or killed and add nothing to the
			// combo.
			if (!paoJeUProvaliju) {
				pc.minionsCrashed++;
				if (MainMenu.gameMode > 1) {
					MainMenu.minionsKilled++;
					
				}
				pc.tenMinionsCrashed++;
				pc.comboMinions++;
			}
			
			// The float range 0 to 5 picks one of five crash clips, each with equal odds.
			randomZvuk = Random.Range(0f, 5f);
			GetComponent<AudioSource>().volume = 0.3f + Random.Range (0f, 3);
			if(randomZvuk > 0 && randomZvuk <= 1) {
				GetComponent<AudioSource>().PlayOneShot (zvukMinionCrash1);
			}
			if(randomZvuk > 1 && randomZvuk <= 2) {
				GetComponent<AudioSource>().PlayOneShot (zvukMinionCrash2);
			}
			if(randomZvuk > 2 && randomZvuk <= 3) {
				GetComponent<AudioSource>().PlayOneShot (zvukMinionCrash3);
			}
			if(randomZvuk > 3 && randomZvuk <= 4) {
				GetComponent<AudioSource>().PlayOneShot (zvukMinionExplozija2);
			}
			if(randomZvuk > 4 && randomZvuk <= 5) {
				GetComponent<AudioSource>().PlayOneShot (zvukMinionExplozija);
			}
			
			PojavaEksplozije = Instantiate (minionsDeath, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z - 7), Quaternion.Euler (new Vector3(20, 0, 0))) as Transform;
			
			if (!pc.KameraPozadi) {
				RotatingMinion.GetComponent<Animation>().Play ("UdarUMinjona");
			} else {
				RotatingMinion.GetComponent<Animation>().Play ("UdarMinjonaPozadi");
			}
			
			pc.udarioMinjona = true;
			
			// Coins in modes 2 and 3 only, and not for falls: 5 before 7200 meters and 10 after,
			// doubled while a coin booster is active.
			if(MainMenu.gameMode == 2 || MainMenu.gameMode == 3) {
				
				if (!padanjeMinjona) {
					
					if (pc.brojPredjenihMetara < 7200) {
						if (MainMenu.bonusCoinBoosterInt > 0) {
							MainMenu.coins += 10;
							MainMenu.coinsCollected += 10;
						} else {
							MainMenu.coins += 5;
							MainMenu.coinsCollected += 5;
						}
					}
					else {
						if (MainMenu.bonusCoinBoosterInt > 0) {
							MainMenu.coins += 20;
							MainMenu.coinsCollected += 20;
						} else {
							MainMenu.coins += 10;
							MainMenu.coinsCollected += 10;
						}
					}
				}
				
			}
			
			// A fall is pooled after 0.5 s and an explosion after 0.6 s, which leaves time for the
			// hit animation.
			if (padanjeMinjona) {
				Invoke ("DestroyCall", 0.5f);
			} else {
				Invoke ("DestroyCall", 0.6f);
			}
		}
		
		eskplodirao = true;
		
		if (uhvacenLasom) {
			pc.unistenUhvacenLasom = true;
		}
		
	}
	
	/// <summary>
	/// Returns the minion to the pool: it removes the smoke and fire children, rewinds the
	/// animations, restores the poses saved in OnEnable, resets flags and HP and deactivates the
	/// object. OnEnable works out the lane again on the next use.
	/// </summary>
	void DestroyCall() {
		if (PojavaDima != null) {
			Destroy(PojavaDima.gameObject);
		}
		
		
		if (PojavaVatre != null) {
			Destroy(PojavaVatre.gameObject);
		}
		
		
		RotatingMinion.GetComponent<Animation>().Rewind();
		AnimatingMinjon.GetComponent<Animation>().Rewind();
		RotatingGornjiDeo.GetComponent<Animation>().Rewind();
		
		
		
		RotatingMinion.localPosition = startPos;
		RotatingMinion.localEulerAngles = startRot;
		
		AnimatingMinjon.transform.localPosition = startPos1;
		AnimatingMinjon.transform.localEulerAngles = startRot1;
		
		RotatingMinion.transform.localScale = new Vector3(1,1,1);
		
		paoJe = false;
		
		eskplodirao = false;
		pritisnutTarget = false;
		insigna = false;
		ukljucenDim = false;
		ukljucenaVatra = false;
		padanjeMinjona = false;
		
		HP = 200;
		
		sina = 0;
		
		uhvacenLasom = false;
		
		// Deactivating the object also stops its running coroutines, so pending damage-over-time
		// ticks end here.
		gameObject.SetActive(false);
		
		ovoJeMetaKojaJeDodirnuta = false;
		
	}
	
	/// <summary>
	/// Looks for a gap in the lane to the left: two rays cast down from 5 units above, 4 units to
	/// the left, one level with the minion and one 10 units further along world z. Either hit on
	/// "Prazno" counts.
	/// </summary>
	public bool IsHoleLeft()
	{
		RaycastHit hit;
		
		
		
		
		if(Physics.Raycast(transform.position + Vector3.left * 4 + Vector3.up * 5, Vector3.down, out hit,25f)){
			
			if (hit.collider.gameObject.name == "Prazno"){
				return true;
			}
		}
		
		if(Physics.Raycast(transform.position + Vector3.left * 4 + Vector3.up * 5 + Vector3.forward * 10, Vector3.down, out hit,25f)){
			
			if (hit.collider.gameObject.name == "Prazno"){
				return true;
			}
		}
		
		return false;
	}
	
	public bool IsHoleRight()
	{
		RaycastHit hit;
		
		
		
		
		if(Physics.Raycast(transform.position + Vector3.right * 4 + Vector3.up * 5, Vector3.down, out hit,25f)){
			
			if (hit.collider.gameObject.name == "Prazno"){
				return true;
			}
		}
		
		if(Physics.Raycast(transform.position + Vector3.right * 4 + Vector3.up * 5 + Vector3.forward * 10, Vector3.down, out hit,25f)){
			
			if (hit.collider.gameObject.name == "Prazno"){
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// A longer-range check for PromeniTrakuZbogMiniona. It looks for gaps up to 30 units along z
	/// and, with two 42-unit rays starting 7 units back, for a "MINION" or "stop" object in the
	/// left lane.
	/// </summary>
	public bool IsObstacleLeftFar()
	{
		RaycastHit hit;
		
		
		
		
		if(Physics.Raycast(transform.position + Vector3.left * 4 + Vector3.up * 5, Vector3.down, out hit,25f)){
			
			if (hit.collider.gameObject.name == "Prazno"){
				return true;
			}
		}
		
		if(Physics.Raycast(transform.position + Vector3.left * 4 + Vector3.up * 5 + Vector3.forward * 30, Vector3.down, out hit,25f)){
			
			if (hit.collider.gameObject.name == "Prazno"){
				return true;
			}
		}
		
		if(Physics.Raycast(transform.position + Vector3.left * 4 + Vector3.up * 3 + Vector3.back * 7, Vector3.forward, out hit,42f)){
			if (hit.collider.gameObject.name == "MINION" || hit.collider.gameObject.name == "stop") {
				return true;
			}
		}
		
		if(Physics.Raycast(transform.position + Vector3.left * 4 + transform.up + Vector3.back * 7, Vector3.forward, out hit,42f)){
			if (hit.collider.gameObject.name == "MINION" || hit.collider.gameObject.name == "stop") {
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Mirror of IsObstacleLeftFar for the lane to the right.
	/// </summary>
	public bool IsObstacleRightFar()
	{
		RaycastHit hit;
		
		
		
		
		if(Physics.Raycast(transform.position + Vector3.right * 4 + Vector3.up * 5, Vector3.down, out hit,25f)){
			
			if (hit.collider.gameObject.name == "Prazno"){
				return true;
			}
		}
		
		if(Physics.Raycast(transform.position + Vector3.right * 4 + Vector3.up * 5 + Vector3.forward * 30, Vector3.down, out hit,25f)){
			
			if (hit.collider.gameObject.name == "Prazno"){
				return true;
			}
		}
		
		if(Physics.Raycast(transform.position + Vector3.right * 4 + Vector3.up * 3 + Vector3.back * 7, Vector3.forward, out hit,42f)){
			if (hit.collider.gameObject.name == "MINION" || hit.collider.gameObject.name == "stop") {
				return true;
			}
		}
		
		if(Physics.Raycast(transform.position + Vector3.right * 4 + transform.up + Vector3.back * 7, Vector3.forward, out hit,42f)){
			if (hit.collider.gameObject.name == "MINION" || hit.collider.gameObject.name == "stop") {
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Applies one hit from the player's last used ability (0 auto attack, 1 and 2 abilities, 3
	/// ultimate), scaled by the champion's power. Damage is base * (1 + 0.15 * (Power - 8)): with
	/// Power 10 and base 20 that is 20 + 2 * 0.15 * 20 = 26. Power 8 leaves the base unchanged.
	/// </summary>
	public void PogodakMetka()
	{
		if(pc.poslednjiAbility == 0) {
			HP -= pc.aaSmanjenjeEnergije + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.aaSmanjenjeEnergije;
		}
		
		if(pc.poslednjiAbility == 1) {
			HP -= pc.a1Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.a1Damage;
		}
		
		if(pc.poslednjiAbility == 2) {
			HP -= pc.a2Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.a2Damage;
		}
		
		if(pc.poslednjiAbility == 3) {
			HP -= pc.ultiDamage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.ultiDamage;
		}
		
        // Passives run after the direct damage, so an extra Desperado hit or a damage-over-time
        // effect comes on top of it.
        SpPassives();

        PojavaEksplozije = Instantiate (Eksplozija, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z), Quaternion.Euler (new Vector3(20, 0, 0))) as Transform;
		Destroy(PojavaEksplozije.gameObject, 0.7f);
		
		randomZvuk = Random.Range(0f, 3f);
		GetComponent<AudioSource>().volume = 0.3f + Random.Range (0f, 3);
		
		randomZvuk = Random.Range(0f, 5f);
		GetComponent<AudioSource>().volume = 0.3f + Random.Range (0f, 3);
		if(randomZvuk > 0 && randomZvuk <= 1) {
			GetComponent<AudioSource>().PlayOneShot (zvukMinionCrash1);
		}
		if(randomZvuk > 1 && randomZvuk <= 2) {
			GetComponent<AudioSource>().PlayOneShot (zvukMinionCrash2);
		}
		if(randomZvuk > 2 && randomZvuk <= 3) {
			GetComponent<AudioSource>().PlayOneShot (zvukMinionCrash3);
		}
		if(randomZvuk > 3 && randomZvuk <= 4) {
			GetComponent<AudioSource>().PlayOneShot (zvukMinionExplozija2);
		}
		if(randomZvuk > 4 && randomZvuk <= 5) {
			GetComponent<AudioSource>().PlayOneShot (zvukMinionExplozija);
		}
	}
	
	/// <summary>
	/// Champion-specific extra effects on hit, decided by pc.poslednjiAbility and a single 0 to 10
	/// roll. DemonLord: damage over time on half of auto attacks and always on abilities 1 and 2.
	/// Desperado: a 20% extra auto-attack hit. Gaia: a 10% cooldown cut. MadScientist: damage over
	/// time on auto attacks and healing on ability 2. Viking: splash damage on ability 1.
	/// </summary>
	void SpPassives()
	{
		float randomJedan = Random.Range (0f, 10f);
		
		
		switch(pc.myCharacter)
		{
		case PlayerCtrl.character.DemonLord:
			if(pc.poslednjiAbility == 0) {
				if(randomJedan >= 0 && randomJedan < 5) {
					DamageOverTime(pc.aaSmanjenjeEnergije + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.aaSmanjenjeEnergije, 3);
				}
			}
			if(pc.poslednjiAbility == 1) {
				DamageOverTime(pc.a1Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.a1Damage, 3);
			}
			
			if(pc.poslednjiAbility == 2) {
				DamageOverTime(pc.a2Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.a2Damage, 3);
			}
			
			break;
		case PlayerCtrl.character.Desperado:
			if(pc.poslednjiAbility == 0) {
				if(randomJedan >= 0 && randomJedan < 2) {//20% sanse
					HP -= pc.aaSmanjenjeEnergije + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.aaSmanjenjeEnergije;
					despPasivAA = Instantiate(pc.PassiveCritical, new Vector3(transform.position.x, transform.position.y + 2.5f, transform.position.z - 1.5f), 
					                          transform.rotation) as GameObject;
					despPasivAA.transform.parent = AnimatingMinjon.transform;
					Destroy(despPasivAA.gameObject, 2f);
				}
				
			}
			
			break;
		case PlayerCtrl.character.Gaia:
			if(pc.poslednjiAbility == 0) {
				if(randomJedan >= 0 && randomJedan < 1) {//10% sanse
					pc.DecreaseCooldownGaya();
				}
			}
			
			break;
		case PlayerCtrl.character.MadScientist:
			if(pc.poslednjiAbility == 0) {
				
				DamageOverTime(pc.aaSmanjenjeEnergije + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.aaSmanjenjeEnergije, 3);
			
			}
			
			if(pc.poslednjiAbility == 2) {
				// Heals the player by the scaled ability-2 damage, capped at basheHp.
				pc.hp += pc.a2Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.a2Damage;
				if (pc.hp > pc.basheHp) {
					pc.hp = pc.basheHp;
				}
				
			}
			
			break;
		case PlayerCtrl.character.Viking:
			if(pc.poslednjiAbility == 1) {
				
				// Splash reaches small minions within 15 units and big minions within 35. The
				// lower bound skips objects at the same spot, which includes this minion when its
				// tag matches.
				GameObject[] smallMinions = GameObject.FindGameObjectsWithTag("minion"); 
				foreach (GameObject enemy in smallMinions) {
					double dist = System.Math.Abs(Vector3.Distance(enemy.transform.position, transform.position));
					if(dist > 0.0001 && dist < 15.0){
						enemy.GetComponent<Ai_Minion>().HP -= pc.a1Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.a1Damage;
					}      
					
					
				}
				
				GameObject[] bigMinions = GameObject.FindGameObjectsWithTag("bigminion"); 
				foreach (GameObject enemy in bigMinions) {
					double dist = System.Math.Abs(Vector3.Distance(enemy.transform.position, transform.position));
					if(dist > 0.0001 && dist < 35.0){
						
						enemy.GetComponent<Ai_BigMinion>().HP -= pc.a1Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power-8) * 0.15f * pc.a1Damage;
					}   
				}
				
				pc.vEkspl1 = Instantiate (pc.VikingEkslp1, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1.5f), Quaternion.Euler (new Vector3(0, 0, 0))) as GameObject;
				pc.vEkspl1.transform.parent = AnimatingMinjon.transform;
				Destroy(pc.vEkspl1, 0.5f);
			}
			
			break;
		}
	}
	
	/// <summary>
	/// Deals myDamage once per second for time ticks through a coroutine: damage 20 with time 3
	/// takes 60 HP over 3 s.
	/// </summary>
	void DamageOverTime (float myDamage, int time) {
		StartCoroutine (DamageOverTimeLoop (myDamage,time));
	}
	
	IEnumerator DamageOverTimeLoop (float myDamage, int time)
	{
		int k = 0;
		while (k < time) {
			// The wait comes before each tick, so the first damage lands one second after the
			// start.
			yield return new WaitForSeconds(1);
			HP -= myDamage;
			k++;
		}
	}
}
