/*
 * Drives one enemy unit running toward the player on a four-lane track. Each frame it moves along
 * its local forward axis at the player's speed minus 4 and turns its body toward the player. It
 * also casts rays for named obstacles, Prazno colliders and other units, which start sideways or
 * upward jumps, and it fires a Laser every 4 seconds. HP is lowered by the player's auto-attack
 * and abilities through the public damage methods, which scale by the chosen champion's Power and
 * can trigger per-character passives in SpPassives. UnistenjeMinjona scores the kill once and
 * schedules DestroyCall, which deactivates the object instead of destroying it, so OnEnable must
 * rebuild all state on reuse.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class Ai_Minion : MonoBehaviour {
	public GameObject finger;
	public Transform VikingEkslp1;
	Animator anim;
	public int idleBool;
	public int idleShoot;
	public UnityEngine.Random rand = new UnityEngine.Random();
    public bool omegaProsla = false;
    /// <summary>
    /// Stays a double because of the Math.Pow scaling in OnEnable. Single-precision damage values
    /// are widened when subtracted.
    /// </summary>
    public double HP = 130;
    /// <summary>
    /// Seconds since the last periodic HP increase in game modes 2 and 3. Update resets it after
    /// each 15-second step.
    /// </summary>
    public float vremePovecavanjeHP = 0f;
	private float vremePauzeSkoka;
	private bool pauzaSkoka;
	private int tutorialShots;
	public GameObject minionsDeath;
	private Transform proveriPrazno;
	public GameObject zeleniBoom;
	public GameObject target;
	public bool uhvacenLasom;
	public bool paoJeUProvaliju;
	public bool ovoJeMetaKojaJeDodirnuta;
	private bool pritisnutTarget;
	private bool insigna;
	private float insignaTimer;
	public GameObject InsignaModel;
	private GameObject InsignaModelPojava;
	public GameObject Laser;
	public GameObject IspaljivanjePucnjaMiniona;
	private GameObject IspaljivanjePucnjaMinionaPojava;
	public GameObject Burn;
	private GameObject BurnPojava;
	public GameObject zlatnaPrasina;
	private GameObject zlatnaPrasinaPojava;
	public AudioClip zvukShot1;
	public AudioClip zvukShot2;
	public AudioClip zvukShot3;
	public AudioClip zvukShot4;
	public AudioClip zvukShot5;
	public AudioClip zvukShot6;
	public AudioClip zvukShot7;
	private AudioClip zvukShot;
	public AudioClip zvukSkok1;
	public AudioClip zvukSkok2;
	public AudioClip zvukSkok3;
	public AudioClip zvukSkok4;
	private AudioClip zvukSkok;
	private float randZvuk;
	private GameObject LaserPojava;
	public AudioClip zvukMinionCrash1;
	public AudioClip zvukMinionCrash2;
	public AudioClip zvukMinionCrash3;
	public AudioClip zvukMinionExplozija2;
	public AudioClip zvukMinionExplozija;
	private float randomZvuk;
	private bool pauzaZaAutoAttackZvuk;
	private float pauzaZaAutoAttackZvukTimer;
	private float paliLaserTimer;
	private bool paliLaser;
	/// <summary>
	/// World distance to the player, refreshed every Update. It decides whether the target marker
	/// is shown for the current ability range.
	/// </summary>
	public float distance;
	public GameObject AnimatingMinjon;
	private bool prethodniSkokJeLevo;
	public bool skocioGore;
	private float skocioGoreTimer;
	private bool predahPosleSkoka;
	private float predahTimer;
	private bool paoJe;
	private bool skocioLevo;
	private float skocioLevoTimer;
	private bool skocioDesno;
	private float skocioDesnoTimer;
	private bool sageoSe;
	public Transform RotatingMinion;
	public Transform RotatingGornjiDeo;
	public Transform Minion;
	public Transform Dim;
	public Transform Vatra;
	public Transform Eksplozija;
	private Transform PojavaDima;
	private Transform PojavaVatre;
	private Transform PojavaEksplozije;
	private GameObject PojavaBooma;
	public Transform Eksplozija1;
	private Transform PojavaEksplozije1;
	public AudioClip zvukEksplozije;
	/// <summary>
	/// Lane index, 1 to 4 from left to right, used by the jump logic and by PotvrdaSine.
	/// DestroyCall sets it to 0, and OnEnable only reassigns it when the x position matches a lane
	/// centre within 0.1.
	/// </summary>
	public int sina;
	private GameObject Player;
	public bool ukljucenDim;
	public bool ukljucenaVatra;
	/// <summary>
	/// Guard that lets UnistenjeMinjona score and schedule removal only once per activation.
	/// DestroyCall clears it.
	/// </summary>
	public bool eskplodirao;
	private bool padanjeMinjona;
	private float padanjeMinjonaTimer;
	/// <summary>
	/// Local pose of RotatingMinion and AnimatingMinjon captured in OnEnable. DestroyCall writes it
	/// back so animations that moved these children do not carry over into the next activation.
	/// </summary>
	private Vector3 startRot;
	private Vector3 startPos;
	private Vector3 startRot1;
	private Vector3 startPos1;
	private PlayerCtrl pc;
	public bool pustenDemonBurn;
	private GameObject despPasivAA;

	/// <summary>
	/// Delays clearing pustenDemonBurn by 0.5 s through Invoke. The late method must stay public
	/// and keep its exact name, because Invoke finds it by string.
	/// </summary>
	public void UgasiBoolBurn () {
		Invoke ("UgasiBoolBurnLate", 0.5f);
	}

	public void UgasiBoolBurnLate () {
		pustenDemonBurn = false;
	}
	
	// Use this for initialization
	void OnEnable () {
		anim = RotatingMinion.GetComponent<Animator>();
		idleBool = Animator.StringToHash("Idle2");
		idleShoot = Animator.StringToHash("Shoot");
		omegaProsla = false;
	    vremePovecavanjeHP = 0f;
		
		padanjeMinjona = false;
		
		uhvacenLasom = false;
		paoJeUProvaliju = false;
        ovoJeMetaKojaJeDodirnuta = false;
        pritisnutTarget = false;

        insigna = false;
		insignaTimer = 0f;
		
		pauzaZaAutoAttackZvuk = false;
		pauzaZaAutoAttackZvukTimer = 0f;

		tutorialShots = 0;

		paliLaserTimer = 0f;
		paliLaser = false;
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
		HP = 130;
        ukljucenDim = false;
        ukljucenaVatra = false;
        eskplodirao = false;
        padanjeMinjona = false;
        padanjeMinjonaTimer = 0f;

        Player = GameObject.Find ("_PLAYER");
		// Lane centres are about 4.032 apart. An x of -1.54 is within 0.1 of -1.535296, so sina
		// becomes 2. In the tutorial no lane is assigned here.
		if (MainMenu.tutorial == false){
        if (Math.Abs( transform.position.x - (-5.567297f)) < 0.1f) {
            sina = 1;  //Lane 1.
        }
        if (Math.Abs(transform.position.x - (-1.535296f)) < 0.1f) {
            sina = 2;  //Lane 2.
        }
        if (Math.Abs(transform.position.x - (2.496704f)) < 0.1f) {
            sina = 3;  //Lane 3.
        }
        if (Math.Abs(transform.position.x - (6.528706f)) < 0.1f) {
            sina = 4;  //Lane 4.
        }
		}
        // The pose must be captured before any animation plays, because DestroyCall restores
        // exactly these values.
        startPos = RotatingMinion.localPosition;
        startRot = RotatingMinion.localEulerAngles;

        startPos1 = AnimatingMinjon.transform.localPosition;
        startRot1 = AnimatingMinjon.transform.localEulerAngles;
pc = GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerCtrl>();
        padanjeMinjona = false;
        HP = 130;
        ukljucenDim = false;
        ukljucenaVatra = false;
        eskplodirao = false;

		// Mode 1 compounds 4 % per level. At level 10, HP is 130 × 1.04^10, about 192.4.
		if (MainMenu.gameMode == 1) {
			HP = HP * Math.Pow (1.04f, MainMenu.level);
		}

		if (MainMenu.gameMode == 2){
			// Mode 2 adds 15 HP per 500 meters already run; brojPredjenihMetara is a float, so
			// the share is not rounded down, and 999 meters adds about 30.
			HP += (pc.brojPredjenihMetara / 500 * 15);
		}
		// The tutorial overrides any mode scaling. A HP of 70 equals the flat tutorial hit in
		// smanjiEnergiju, so one such hit reaches zero.
		if (MainMenu.tutorial) {
			HP = 70;
		}
		
		// Stops any animation left over from the previous life before the lane logic can start a
		// jump animation.
		RotatingMinion.GetComponent<Animation>().Stop();
		AnimatingMinjon.GetComponent<Animation>().Stop();
		RotatingGornjiDeo.GetComponent<Animation>().Stop();
        // Called at spawn so a unit placed in front of a blocker can move aside at once. It does
        // nothing in the tutorial.
        PromeniTraku();
    }
	
	private void UhvacenLasom(){
		uhvacenLasom = true;
	}
	
	//Skok zvukovi minjona
	
	private void ZvukSkok(){
		// With int arguments Random.Range excludes the upper bound, so rnd is 0, 1, 2 or 3, and
		// each value selects one of the four jump clips below.
		float rnd = UnityEngine.Random.Range (0, 4);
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

		// Volume is randomised between 0.4 and 0.7 before each one-shot, so repeated jumps do not
		// sound identical.
		GetComponent<AudioSource> ().volume = (0.4f + UnityEngine.Random.Range (0f, 0.3f));
		GetComponent<AudioSource> ().PlayOneShot (zvukSkok);
	}
	
	/// <summary>
	/// Snaps x to the exact centre of lane sina after a jump, removing the overshoot or shortfall
	/// of the timed sideways move. A sina outside 1–4 leaves x unchanged.
	/// </summary>
	void PotvrdaSine(){
		switch (sina) {
			case 1:
                transform.position = new Vector3(-5.567297f, transform.position.y, transform.position.z);     // LANE 1.
			break;
			case 2:
            transform.position = new Vector3(-1.535296f, transform.position.y, transform.position.z);     //LANE 2.
			break;
			case 3:
            transform.position = new Vector3(2.496704f, transform.position.y, transform.position.z);     //LANE 3.
			break;
			case 4:
            transform.position = new Vector3(6.528706f, transform.position.y, transform.position.z);     //LANE 4.
			break;
		}
	}
	
	
	
	// Update is called once per frame
	void Update () {

		finger.SetActive (pc.minionFinger);

        // In modes 2 and 3 HP grows while the unit lives. After more than 15 s it adds level × 15,
        // so at level 3 it gains 45 HP every 15 s.
        if (MainMenu.gameMode == 2 || MainMenu.gameMode == 3) {
			vremePovecavanjeHP += Time.deltaTime;

			if (vremePovecavanjeHP > 15) {
				HP = (HP + (MainMenu.level * 15));
				vremePovecavanjeHP = 0f;
			}
		}
		
		// Counts down the 2-second window that follows a lane change and then clears pauzaSkoka.
		if (pauzaSkoka) {
			vremePauzeSkoka += Time.deltaTime;
			
			if (vremePauzeSkoka > 2f) {
				pauzaSkoka = false;
				vremePauzeSkoka = 0f;
			}
		}
		
		
		// A unit held by the lasso that enters the fall state reports this to the player once,
		// then releases its own flag.
		if (uhvacenLasom == true && padanjeMinjona == true){
			pc.unistenUhvacenLasom = true;
			uhvacenLasom = false;
		}


        distance = Vector3.Distance(transform.position, pc.transform.position);

        // Applies one PogodakMetka hit per activation while the player's OHM3G4 flag is set.
        // omegaProsla blocks repeats until OnEnable clears it.
        if (pc.OHM3G4 == true && omegaProsla == false) {
            PogodakMetka();
            omegaProsla = true;
        }

		if (paoJeUProvaliju == false) {

			// The target marker and touch input are enabled only while the player is aiming an
			// ability and this unit is within that ability's range: short 30, long 90, medium 70.
			// Long is checked before medium, so when both flags are set the 90 limit wins. A unit
			// that entered the fall state is never targetable.
			if (pc.abilityTarget == true) {
				if (pc.abilityShortDistance == true && distance < 30) {
					target.SetActive (true);
                    this.gameObject.SendMessage ("ukljuciTouch");

				} else if (pc.abilityLongDistance == true && distance < 90) {
					target.SetActive (true);
                    this.gameObject.SendMessage ("ukljuciTouch");
				} else if (pc.abilityMediumDistance == true && distance < 70) {
					target.SetActive (true);
                    this.gameObject.SendMessage ("ukljuciTouch");
				} else {
					target.SetActive (false);
                    this.gameObject.SendMessage ("iskljuciTouch");
				}

			} else {
				target.SetActive (false);
                this.gameObject.SendMessage ("iskljuciTouch");
			}
		} else {
			target.SetActive (false);
            this.gameObject.SendMessage ("iskljuciTouch");
		}
		
		//Zvuk eksplozije od autoatack-a i instantiate booma
		if (pauzaZaAutoAttackZvuk) {
			pauzaZaAutoAttackZvukTimer += Time.deltaTime;
			
			if (pauzaZaAutoAttackZvukTimer > 0.7f) {
				pauzaZaAutoAttackZvukTimer = 0f;
				pauzaZaAutoAttackZvuk = false;
				GetComponent<AudioSource>().PlayOneShot (zvukEksplozije);
				
				// Int overload again, giving 0, 1 or 2, which picks one of three turret spin
				// animations.
				randomZvuk = UnityEngine.Random.Range(0, 3);
				if (randomZvuk >= 0 && randomZvuk < 1) {
					RotatingGornjiDeo.GetComponent<Animation>().Play ("VrtenjeGornjegDelaMinjona180");
				}
				if (randomZvuk >= 1 && randomZvuk < 2) {
					RotatingGornjiDeo.GetComponent<Animation>().Play ("VrtenjeGornjegDelaMinjona180a");
				}
				if (randomZvuk >= 2 && randomZvuk < 3) {
					RotatingGornjiDeo.GetComponent<Animation>().Play ("VrtenjeGornjegDelaMinjona180b");
				}
                // The damage-increase power-up doubles the CalculateAbility result. SpPassives
                // then runs with pc.poslednjiAbility as set by the player.
                if (pc.puDamageIncrease == true) {
                    HP -= (2 * (PlayerCtrl.CalculateAbility(MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8, 0.15f, pc.aaSmanjenjeEnergije, 1)));
                } else {
                    HP -= (PlayerCtrl.CalculateAbility(MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8, 0.15f, pc.aaSmanjenjeEnergije, 1));
                }
				SpPassives ();
			}
		}
		
		//Paljenje lasera da puca
		if (paliLaser) {
			// In the tutorial tutorialShots caps firing at two shots per activation. Outside the
			// tutorial the counter never grows, so only the tutMinionsCantShot flag limits firing.
			if (tutorialShots < 2 && pc.tutMinionsCantShot == false) {
				if (paoJeUProvaliju == false && pc.trajanjeRevive == false && pc.preventingAbillitiesTimer == false && uhvacenLasom == false && pc.zavrsioNivo == false) {


					// Int overload: randomZvuk is 0 to 4, so the range checks select one of
					// zvukShot1 to zvukShot5.
					randomZvuk = UnityEngine.Random.Range (0, 5);
					if (randomZvuk >= 0 && randomZvuk < 1) {
						zvukShot = zvukShot1;
					}
					if (randomZvuk >= 1 && randomZvuk < 2) {
						zvukShot = zvukShot2;
					}
					if (randomZvuk >= 2 && randomZvuk < 3) {
						zvukShot = zvukShot3;
					}
					if (randomZvuk >= 3 && randomZvuk < 4) {
						zvukShot = zvukShot4;
					}
					if (randomZvuk >= 4 && randomZvuk < 5) {
						zvukShot = zvukShot5;
					}
					if (randomZvuk >= 5 && randomZvuk < 6) {
						zvukShot = zvukShot6;
					}
					if (randomZvuk >= 6 && randomZvuk <= 7) {
						zvukShot = zvukShot7;
					}

					GetComponent<AudioSource> ().volume = (0.3f + UnityEngine.Random.Range (0f, 0.24f));
					GetComponent<AudioSource> ().PlayOneShot (zvukShot);

					RotatingGornjiDeo.GetComponent<Animation> ().Play ("IspaljivanjeMinionMetka");
					anim.SetBool (idleShoot, true);				
					// The Shoot animator bool is cleared by UgasiShoot 2.125 s later, through
					// Invoke by name.
					Invoke ("UgasiShoot", 2.125f);
					IspaljivanjePucnjaMinionaPojava = Instantiate (IspaljivanjePucnjaMiniona, new Vector3 (transform.position.x, transform.position.y + 3.3f, transform.position.z - 1), transform.rotation) as GameObject;
					// The muzzle effect is parented to the turret so it follows the turret's
					// rotation, and it is destroyed after 1 s.
					IspaljivanjePucnjaMinionaPojava.transform.parent = RotatingGornjiDeo.transform;
					Destroy (IspaljivanjePucnjaMinionaPojava.gameObject, 1);

					LaserPojava = Instantiate (Laser, new Vector3 (transform.position.x, transform.position.y + 3f, transform.position.z), transform.rotation) as GameObject;
					Laser laser = LaserPojava.GetComponent<Laser> ();
					// The Laser receives a reference to this unit as the shooter.
					laser.minjonKojiJePucao = this.gameObject;
					paliLaser = false;
                    
					if (MainMenu.tutorial){
						tutorialShots ++;	
					}

				}
			}
		}
		
		
		//Kontrola da li minjon skace preko neprijateljskog minjona ispred
		RaycastHit hit;
		// Looks 21 units along -transform.forward for anything in front, first at one unit up and
		// then, if nothing was hit, at 3 units up. This lets both low and tall colliders reach
		// OnEnter.
		if (Physics.Raycast (transform.position + this.transform.up, -transform.forward, out hit, 21f)) {
			OnEnter (hit.collider, hit.distance);
		} else {
			if (Physics.Raycast (transform.position + (Vector3.up * 3f), -transform.forward, out hit, 21f)) {
				OnEnter (hit.collider, hit.distance);
			}
		}
		
		//Kontrola da li ima prazno da skoci
        proveriPrazno = this.transform;
		// Casts straight down from 2 units up, 155 long, to see what lies beneath. It is skipped
		// during sideways jumps so that passing over the space between lanes does not count as a
		// Prazno hit.
		if (Physics.Raycast (transform.position + (2 * transform.up), -transform.up, out hit, 155) && skocioDesno == false && skocioLevo == false) {
			OnEnter (hit.collider, hit.distance);
		}
		
		// Boss jump
        if (pc.bossInScene == true) {
		if (Physics.Raycast (transform.position + transform.up, transform.forward, out hit, 22)) {
			OnEnter (hit.collider, hit.distance);
		}
        }
        
		//Instantiate kamina
		if (HP > 64.80001f && HP < 99 && ukljucenDim == false) {
			PojavaDima = Instantiate (Dim, new Vector3 (transform.position.x, transform.position.y + 3f, transform.position.z), Quaternion.Euler (new Vector3 (270, 0, 0))) as Transform;
			PojavaDima.transform.parent = AnimatingMinjon.transform;
			ukljucenDim = true;
		}
		
		//Instantiate vatra
		if (MainMenu.tutorial) {
			// && binds tighter than ||, so either clause spawns fire once. The clauses are the
			// normal HP band, or, for champion index 3, any positive HP below the wider limit. The
			// tutorial bands are lower because tutorial HP starts at 70.
			if (HP > 11.3f && HP < 34.79999f && ukljucenaVatra == false || HP > 0f && HP < 69f && ukljucenaVatra == false && MainMenu.variables.chosenChampion == 3) {
				PojavaVatre = Instantiate (Vatra, new Vector3 (transform.position.x, transform.position.y + 3f, transform.position.z - 0.5f), Quaternion.Euler (new Vector3 (0, 0, 0))) as Transform;
				PojavaVatre.transform.parent = AnimatingMinjon.transform;
				ukljucenaVatra = true;
			}
		} else {
			if (HP > 33.3f && HP < 64.80001f && ukljucenaVatra == false || HP > 0f && HP < 99 && ukljucenaVatra == false && MainMenu.variables.chosenChampion == 3) {
				PojavaVatre = Instantiate (Vatra, new Vector3 (transform.position.x, transform.position.y + 3f, transform.position.z - 0.5f), Quaternion.Euler (new Vector3 (0, 0, 0))) as Transform;
				PojavaVatre.transform.parent = AnimatingMinjon.transform;
				ukljucenaVatra = true;
			}
		}
		
		//Miniji zovu smrt uzrokovanu autoaattack-om (m4 omega).
		if (HP < 0.1f && eskplodirao == false) {
			UnistenjeMinjona ();
		}
        
		
		
		//Rotacija zbog playera
		Vector3 relativePos = Player.transform.position - RotatingMinion.transform.position;
		// Flattening y keeps the body turning only around the vertical axis. A Slerp factor of
		// deltaTime × 6 closes about a tenth of the angle per frame at 60 fps.
		relativePos.y = 0;
		Quaternion rotation = Quaternion.LookRotation (relativePos);
		RotatingMinion.transform.rotation = Quaternion.Slerp (RotatingMinion.transform.rotation, rotation, Time.deltaTime * 6f);
		
		//Allignment Y i Z
		if (uhvacenLasom){
			// While lassoed the unit keeps moving until it passes z -0.5. It then restores the
			// player's Desperado speed and releases itself, and skips movement on that one frame.
			if (transform.position.z < - 0.5f) {
				pc.VratiDesperadoBrzinu ();
				uhvacenLasom = false;
			} else {
				transform.Translate (Vector3.forward * ((pc.speed - 4)) * Time.deltaTime);
			}
		} else {
			transform.Translate (Vector3.forward * ((pc.speed - 4)) * Time.deltaTime);
		}
		
		//Unistavanje minjona koji se spawn-uju u daljini koja bi bila previse niska za igricu da bi nas pravril
		if (transform.position.z < -100) {
            pc.brojMinjona--;
            pc.comboMinions ++;
            if (ovoJeMetaKojaJeDodirnuta) {
                pc.Target = null;
            }
            DestroyCall ();
		}
		
		//Insigna od omege.
		if (insigna == true) {
			insignaTimer += Time.deltaTime;
			if (insignaTimer > 0.05f) {
				InsignaModelPojava = Instantiate (InsignaModel, new Vector3 (transform.position.x, transform.position.y + 4.2f, transform.position.z + 7), transform.rotation) as GameObject;
				Invoke("PogodakMetka", 0.34f);
				Destroy (InsignaModelPojava.gameObject, 3.5f);
				insignaTimer = 0;
				insigna = false;
			}
		}
		
		//Pali laser na svaka 4 sekunde
		paliLaserTimer += Time.deltaTime;
		if (paliLaserTimer > 4f) {
			paliLaserTimer = 0f;
			paliLaser = true;
		}
		
		//Skok teksture
		if (skocioDesno) {
			skocioDesnoTimer += Time.deltaTime;
			transform.Translate (Vector3.right * 14.4f * Time.deltaTime, Space.World);
			if (skocioDesnoTimer > 0.27f) {
				skocioDesno = false;
				skocioDesnoTimer = 0f;
				predahPosleSkoka = true;
				sina += 1;
				// prethodniSkokJeLevo records the last direction, which PromeniTraku reuses as its
				// first choice from lanes 2 and 3.
				prethodniSkokJeLevo = false;
				PotvrdaSine ();
			}
		}
		
		if (skocioLevo) {
			skocioLevoTimer += Time.deltaTime;
			transform.Translate (-Vector3.right * 14.4f * Time.deltaTime, Space.World);
			
			if (skocioLevoTimer > 0.27f) {
				skocioLevo = false;
				skocioLevoTimer = 0f;
				predahPosleSkoka = true;
				sina -= 1;
				prethodniSkokJeLevo = true;
				PotvrdaSine ();
			}
		}
		
		// An upward jump keeps the lane, but it still blocks further jump triggers for 0.27 s and
		// ends with a lane snap.
		if (skocioGore) {
			skocioGoreTimer += Time.deltaTime;
			if (skocioGoreTimer > 0.27f) {
				skocioGore = false;
				skocioGoreTimer = 0f;
				predahPosleSkoka = true;
				prethodniSkokJeLevo = false;
				PotvrdaSine ();
			}
		}
		
		if (predahPosleSkoka) {
			predahTimer += Time.deltaTime;
			if (predahTimer > 0.11f) {
				predahTimer = 0f;
				predahPosleSkoka = false;
			}
		}
		
		
		// The fall state lasts 0.95 s so its animation can play. The unit is then destroyed
		// through the normal death path, which skips kill stats and coins because paoJeUProvaliju
		// or padanjeMinjona is set.
		if (padanjeMinjona) {
			padanjeMinjonaTimer += Time.deltaTime;
			
			if (padanjeMinjonaTimer > 0.95f) {
				padanjeMinjonaTimer = 0f;
				UnistenjeMinjona ();
			}
		}
	}
	
	public void UgasiShoot () {
		anim.SetBool(idleShoot, false);
	}
	
	
	/// <summary>
	/// Flat 40 HP loss, with no Power scaling and no passives.
	/// </summary>
	public void recastEnergijeVikinga () {
        HP -= 40;
    }
	
	/// <summary>
	/// Called when the player touches this unit. It becomes pc.Target, and ovoJeMetaKojaJeDodirnuta
	/// lets every removal path clear that reference. During an ultimate touch the unit takes a
	/// PogodakMetka hit 0.4 s later.
	/// </summary>
	public void DodirnutMinion(){
		pc.Target = this.gameObject;
        ovoJeMetaKojaJeDodirnuta = true;
		if (pc.ultimateTouch == false) {
			pc.DetektovanTargetZaAbility ();
		} else {
			pc.DetektovanUltimateVikinga ();
			UnistiMinjonaPosleSkokaVikinga ();
		}
		
	}
	
	void UnistiMinjonaPosleSkokaVikinga(){
		StartCoroutine (PauzaPreUnistenjaMinjona ());
	}
	
	IEnumerator PauzaPreUnistenjaMinjona() {
		//Waits for 0.4 seconds
		
		yield return new WaitForSeconds(0.4f);
		PogodakMetka();
	}
	//Stop trake
	void OnEnterS (Collider collision) {
		if (collision.gameObject.name == "Prazno") {
			PromeniTraku(); 
		}
	}
	
	//skakanje od boss-a i minjona koji su ukljuceni
	void OnEnter(Collider collision, float dist){
        if (collision.gameObject.name == "stop" && skocioLevo == false && skocioDesno == false && skocioGore == false && padanjeMinjona == false) {
			PromeniTraku();
		}
		if (collision.gameObject.name == "jump" && skocioLevo == false && skocioDesno == false && skocioGore == false && padanjeMinjona == false) {
			AnimatingMinjon.GetComponent<Animation>().Play("JumpMinion");
			skocioGore = true;
			ZvukSkok();
		}
		if (collision.gameObject.name == "AirJumper" && skocioLevo == false && skocioDesno == false && skocioGore == false && padanjeMinjona == false) {
			PromeniTraku();
		}
		
		// The fall state marks the unit as paoJeUProvaliju, which hides its target marker and
		// later suppresses kill stats and coins.
		if (collision.gameObject.name == "Prazno" && padanjeMinjona == false) {
			AnimatingMinjon.GetComponent<Animation>().Play("PadanjeMinjona");
			padanjeMinjona = true;
			paoJeUProvaliju = true;
            if (ovoJeMetaKojaJeDodirnuta) {
                pc.Target = null;
            }
		}
		
		if (collision.gameObject.tag == "boss" && skocioLevo == false && skocioDesno == false && skocioGore == false  && padanjeMinjona == false) {
			PromeniTraku();
		}
		
		// Another unit only forces a lane change when it is closer than 10, even though the front
		// rays reach 21.
		if (collision.gameObject.tag == "minion" && skocioLevo == false && skocioDesno == false && skocioGore == false && padanjeMinjona == false && dist < 10) {
			PromeniTrakuZbogMiniona();
		}

        // Touching a Pillars collider applies a PogodakMetka hit, using whatever ability the
        // player last used.
        if (collision.gameObject.name == "Pillars") {
            PogodakMetka();
        }
    }
    
	
	
	//Funkcija koja bira stranu za skok
	public void PromeniTrakuZbogMiniona(){
        if (MainMenu.tutorial == false) {
            if (sina != 1 && sina != 4) {
                if (IsObstacleLeftFar() == false) {
                    SkociLevoAi();
                    pauzaSkoka = true;
                } else if (IsObstacleRightFar() == false) {
                    SkociDesnoAi();
                    pauzaSkoka = true;
                }
            } else if (sina == 1) {
                if (IsObstacleRightFar() == false) {
                    SkociDesnoAi();
                    pauzaSkoka = true;
                }
            } else if (sina == 4) {
                if (IsObstacleLeftFar() == false) {
                    SkociLevoAi();
                    pauzaSkoka = true;
                }
            }
        }
	}
	
	/// <summary>
	/// Lane change for stop, AirJumper, boss and spawn cases, using only the Prazno probes. Lanes 4
	/// and 1 move inward. Lanes 2 and 3 try the same direction as the last jump first, then the
	/// other. If both sides hold a Prazno collider nothing happens. Callers check that no jump is
	/// active, but this method does not.
	/// </summary>
	public void PromeniTraku(){
		
		if (MainMenu.tutorial == false) { 
		
			if (sina == 4) {
				if (IsHoleLeft () == false) {
					SkociLevoAi ();
				} 
			}

			if (sina == 1) {
				if (IsHoleRight () == false) {
					SkociDesnoAi ();
				} 
			}

			// The two lane-2 branches are mutually exclusive on prethodniSkokJeLevo. The lane-4
			// branch cannot fall through into lane 3 either, because sina only changes when the
			// jump finishes.
			if (sina == 2 && prethodniSkokJeLevo == false) {
				
				if (IsHoleRight () == false) {
					SkociDesnoAi ();
					pauzaSkoka = true;
				} else if (IsHoleLeft () == false) {
					SkociLevoAi ();
					pauzaSkoka = true;
				} 
			}
			if (sina == 2 && prethodniSkokJeLevo == true) {
				
				if (IsHoleLeft () == false) {
					SkociLevoAi ();
					pauzaSkoka = true;
				} else if (IsHoleRight () == false) {
					SkociDesnoAi ();
					pauzaSkoka = true;
				} 
			}
			
			if (sina == 3 && prethodniSkokJeLevo == false) {
				
				if (IsHoleRight () == false) {
					SkociDesnoAi ();
					pauzaSkoka = true;
				} else if (IsHoleLeft () == false) {
					SkociLevoAi ();
					pauzaSkoka = true;
				}
			}
			if (sina == 3 && prethodniSkokJeLevo == true) {
				
				if (IsHoleLeft () == false) {
					SkociLevoAi ();
					pauzaSkoka = true;
				} else if (IsHoleRight () == false) {
					SkociDesnoAi ();
					pauzaSkoka = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Starts the jump animation and sound. The actual sideways motion and the sina update happen
	/// in Update over the next 0.27 s.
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
	/// The effect is immediate, but the damage is applied in Update after more than 0.7 s. Champion
	/// index 5 shows a green burst parented to the turret only once HP is below 130. Other
	/// champions get an unparented explosion.
	/// </summary>
	public void smanjiEnergijuAutoAttack () {
		pauzaZaAutoAttackZvuk = true;
		if (MainMenu.variables.chosenChampion == 5) {
			if (HP < 130) {
				PojavaBooma = Instantiate (zeleniBoom, new Vector3 (transform.position.x, transform.position.y+1.5f, transform.position.z-7), Quaternion.Euler (new Vector3 (20, 0, 0))) as GameObject;
				PojavaBooma.transform.parent = RotatingGornjiDeo.transform;
				Destroy (PojavaBooma, 0.7f);

			}

		} else {
			PojavaEksplozije = Instantiate (Eksplozija, new Vector3 (transform.position.x, transform.position.y+1.5f, transform.position.z), Quaternion.Euler (new Vector3 (20, 0, 0))) as Transform;
			Destroy (PojavaEksplozije.gameObject, 0.7f);
		}
	}

	/// <summary>
	/// Same as smanjiEnergijuAutoAttack, but the timer is pre-filled to 0.7. The Update check is
	/// &gt; 0.7, so the damage lands on the next frame with any positive deltaTime.
	/// </summary>
	public void smanjiEnergijuAutoAttackBezPauze () {
		pauzaZaAutoAttackZvuk = true;
        pauzaZaAutoAttackZvukTimer = 0.7f;
        if (MainMenu.variables.chosenChampion == 5) {
            if (HP < 130) {
                PojavaBooma = Instantiate(zeleniBoom, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z - 7), Quaternion.Euler(new Vector3(20, 0, 0))) as GameObject;
                PojavaBooma.transform.parent = RotatingGornjiDeo.transform;
                Destroy(PojavaBooma, 0.7f);

            }

        } else {
            PojavaEksplozije = Instantiate(Eksplozija, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z), Quaternion.Euler(new Vector3(20, 0, 0))) as Transform;
            Destroy(PojavaEksplozije.gameObject, 0.7f);
        }



    }

    /// <summary>
    /// Direct auto-attack damage with no Power scaling and no passives. It is doubled by the
    /// damage-increase power-up. In the tutorial it is a flat 70, equal to tutorial HP.
    /// </summary>
    public void smanjiEnergiju () {
        if (MainMenu.tutorial == false) {
            if (pc.puDamageIncrease == true) {
                HP -= (pc.aaSmanjenjeEnergije * 2);
            } else {
                HP -= (pc.aaSmanjenjeEnergije);
            }
        } else {
            HP -= 70;
        }
        GetComponent<AudioSource>().PlayOneShot (zvukEksplozije);
		
	}
	
	/// <summary>
	/// The dust effect lasts 5 s on the turret. It also arms insigna, so Update follows up with the
	/// insignia model and a delayed PogodakMetka.
	/// </summary>
	public void pojavazlatnaPrasina () {
        zlatnaPrasinaPojava = Instantiate (zlatnaPrasina, transform.position, transform.rotation) as GameObject;
        zlatnaPrasinaPojava.transform.parent = RotatingGornjiDeo.transform;
        Destroy (zlatnaPrasinaPojava.gameObject, 5f);
		insigna = true;
	}

	/// <summary>
	/// Probes the lane 4 units to the right, about one lane width. Two downward rays look for a
	/// Prazno collider at the unit's z and 30 ahead in world +z. Two forward rays, starting 7 back
	/// and 42 long at two heights, look for objects named MINION or stop. The first match returns
	/// true.
	/// </summary>
	public bool IsObstacleRightFar(){
        RaycastHit hit;
        if (Physics.Raycast(transform.position + (Vector3.right * 4) + (Vector3.up * 5), Vector3.down, out hit, 25f) && hit.collider.gameObject.name == "Prazno") {
            return true;
        }
        if (Physics.Raycast(transform.position + (Vector3.right * 4) + (Vector3.up * 5) + (Vector3.forward * 30), Vector3.down, out hit, 25f) && hit.collider.gameObject.name == "Prazno") {
            return true;
        }
        if (Physics.Raycast(transform.position + (Vector3.right * 4) + (Vector3.up * 3) + Vector3.back * 7, Vector3.forward, out hit, 42f)) {
            if (hit.collider.gameObject.name == "MINION" || hit.collider.gameObject.name == "stop") {
                return true;
            }
        }
        if (Physics.Raycast(transform.position + (Vector3.right * 4) + (transform.up) + Vector3.back * 7, Vector3.forward, out hit, 42f)) {
            if (hit.collider.gameObject.name == "MINION" || hit.collider.gameObject.name == "stop") {
                return true;
            }
        }
        return false;
	}

    /// <summary>
    /// Mirror of IsObstacleRightFar, probing 4 units to the left.
    /// </summary>
    public bool IsObstacleLeftFar () {
        RaycastHit hit;
        if (Physics.Raycast(transform.position + (Vector3.left * 4) + (Vector3.up * 5), Vector3.down, out hit, 25f) && hit.collider.gameObject.name == "Prazno") {
            return true;
        }
        if (Physics.Raycast(transform.position + (Vector3.left * 4) + (Vector3.up * 5) + (Vector3.forward * 30), Vector3.down, out hit, 25f) && hit.collider.gameObject.name == "Prazno") {
            return true;
        }
        if (Physics.Raycast(transform.position + (Vector3.left * 4) + (Vector3.up * 3) + Vector3.back * 7, Vector3.forward, out hit, 42f)) {
            if (hit.collider.gameObject.name == "MINION" || hit.collider.gameObject.name == "stop") {
                return true;
            }
        }
        if (Physics.Raycast(transform.position + (Vector3.left * 4) + (transform.up) + Vector3.back * 7, Vector3.forward, out hit, 42f)) {
            if (hit.collider.gameObject.name == "MINION" || hit.collider.gameObject.name == "stop") {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Shorter check than IsObstacleLeftFar. It only looks for a Prazno collider to the left, at
    /// the unit's z and 10 ahead, and ignores other units.
    /// </summary>
    public bool IsHoleLeft () {
        RaycastHit hit;
        if (Physics.Raycast(transform.position + (Vector3.left * 4) + (Vector3.up * 5), Vector3.down, out hit, 25f) && hit.collider.gameObject.name == "Prazno") {
            return true;
        }
        if (Physics.Raycast(transform.position + (Vector3.left * 4) + (Vector3.up * 5) + (Vector3.forward * 10), Vector3.down, out hit, 25f) && hit.collider.gameObject.name == "Prazno") {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Mirror of IsHoleLeft, probing 4 units to the right.
    /// </summary>
    public bool IsHoleRight () {
        RaycastHit hit;
        if (Physics.Raycast(transform.position + (Vector3.right * 4) + (Vector3.up * 5), Vector3.down, out hit, 25f) && hit.collider.gameObject.name == "Prazno") {
            return true;
        }
        if (Physics.Raycast(transform.position + (Vector3.right * 4) + (Vector3.up * 5) + (Vector3.forward * 10), Vector3.down, out hit, 25f) && hit.collider.gameObject.name == "Prazno") {
            return true;
        }
        return false;
    }
    
	// Minion dies.
	public void UnistenjeMinjona () {
        if (ovoJeMetaKojaJeDodirnuta) {
            pc.Target = null;
        }
        pritisnutTarget = true;
	    if (eskplodirao == false) {
			
			// Adds 5 ultimate energy with a cap. At 88 it becomes 93, but any value above 90 jumps
			// straight to 100.
			if( pc.ultimateEnergy <= 90){
				pc.ultimateEnergy += 5;
			} else {
    			pc.ultimateEnergy = 100;
			}
			
	        //saleti lagano
	        if (skocioGore == true || skocioDesno == true || skocioLevo == true) {
	            pc.ZatresiSeKadTeMinjonUdari();
	        }
	        HP = 0;
	        randomZvuk = UnityEngine.Random.Range(0f, 3f);
			GetComponent<AudioSource>().volume = (0.3f + UnityEngine.Random.Range(0f, 3f));
            pc.brojMinjona--;

            // Kills while in the fall state do not count toward crash stats, combo, or the
            // minions-killed total of modes 2 and 3.
            if (paoJeUProvaliju == false) {
				pc.minionsCrashed++;
                
                if (MainMenu.gameMode > 1) {
					MainMenu.minionsKilled ++;
				}
                pc.tenMinionsCrashed++;
                pc.comboMinions ++;
            }
			
	        randomZvuk = UnityEngine.Random.Range(0f, 5f);
			GetComponent<AudioSource>().volume = (0.3f + UnityEngine.Random.Range(0f, 3f));
	        if (randomZvuk > 0f && randomZvuk <= 1f) {
				GetComponent<AudioSource>().PlayOneShot (zvukMinionCrash1);
	        }
	        if (randomZvuk > 1f && randomZvuk <= 2f) {
              GetComponent<AudioSource>().PlayOneShot (zvukMinionCrash2);
            }
	        if (randomZvuk > 2f && randomZvuk <= 3f) {
				GetComponent<AudioSource>().PlayOneShot (zvukMinionCrash3);
	        }
	        if (randomZvuk > 3f && randomZvuk <= 4f) {
              GetComponent<AudioSource>().PlayOneShot (zvukMinionExplozija2);
            }
            if (randomZvuk > 4f && randomZvuk <= 5f) {
				GetComponent<AudioSource>().PlayOneShot (zvukMinionExplozija);
            }

            // The death effect spawns 1.5 up and 7 back in z, with a 20° tilt.
            PojavaEksplozije = Instantiate (minionsDeath, new Vector3(transform.position.x, transform.position.y+1.5f, transform.position.z-7), Quaternion.Euler (new Vector3 (20, 0, 0))) as Transform;
            
            if (pc.KameraPozadi == false) {
				RotatingMinion.GetComponent<Animation>().Play ("UdarUMinjona");
            } else {
				RotatingMinion.GetComponent<Animation>().Play ("UdarMinjonaPozadi");
            }		
            pc.udarioMinjona = true;

	        // Coin reward in modes 2 and 3 for non-falling deaths. It is 3 coins before 7200
	        // meters and 6 after, doubled while a coin booster is active.
	        if (MainMenu.gameMode == 2 || MainMenu.gameMode == 3) {
                if (padanjeMinjona == false) {
                    if (pc.brojPredjenihMetara < 7200) {
						if (MainMenu.bonusCoinBoosterInt > 0){
							MainMenu.coins += 6;
							MainMenu.coinsCollected += 6;
						} else {
							MainMenu.coins += 3;
							MainMenu.coinsCollected += 3;
						}
                    } else {
						if (MainMenu.bonusCoinBoosterInt > 0){
							MainMenu.coins += 12;
							MainMenu.coinsCollected += 12;
						} else {
							MainMenu.coins += 6;
							MainMenu.coinsCollected += 6;
						}
                    }
                }
	        }	
            
            
            // Removal waits 0.5 s after a fall or 0.6 s otherwise, so the hit animation and
            // effects can show first.
            if (padanjeMinjona) {
                Invoke ("DestroyCall", 0.5f);
            }
            else {
                Invoke ("DestroyCall", 0.6f);
            }
	    }
	    eskplodirao = true;
	    // If the unit dies while lassoed, the player is told through the same flag used when a
	    // lassoed unit falls.
	    if (uhvacenLasom) {
	        pc.unistenUhvacenLasom = true;
	    }
	}
    
    /// <summary>
    /// Returns the unit to its inactive state instead of destroying it. It removes the attached
    /// smoke and fire, rewinds the three animations, and restores the local poses captured in
    /// OnEnable. It then resets per-life flags, HP and sina before SetActive(false). Deactivating
    /// also stops any running DamageOverTime or delay coroutines.
    /// </summary>
    private void DestroyCall() {
		if (PojavaDima != null) {
			Destroy (PojavaDima.gameObject);
		}
		if (PojavaVatre != null) {
			Destroy (PojavaVatre.gameObject);
		}
		RotatingMinion.GetComponent<Animation>().Rewind();
		AnimatingMinjon.GetComponent<Animation>().Rewind();
		RotatingGornjiDeo.GetComponent<Animation>().Rewind();
	    RotatingMinion.localPosition = startPos;
	    RotatingMinion.localEulerAngles = startRot;
	    AnimatingMinjon.transform.localPosition = startPos1;
	    AnimatingMinjon.transform.localEulerAngles = startRot1;
	    RotatingMinion.transform.localScale = Vector3.one;
	    paoJe = false;
	    eskplodirao = false;
	    pritisnutTarget = false;
	    insigna = false;
	    ukljucenDim = false;
	    ukljucenaVatra = false;
	    padanjeMinjona = false;
        ovoJeMetaKojaJeDodirnuta = false;

        HP = 130;
	    sina = 0;
	    uhvacenLasom = false;
		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Ability hit. The damage of the player's last ability is scaled by 1 + (Power − 8) × 0.15.
	/// For example, a1Damage 50 with Power 10 gives 50 + 2 × 0.15 × 50 = 65. Power below 8 lowers
	/// the damage. SpPassives may add more. In the tutorial HP is set to 0 directly.
	/// </summary>
	public void PogodakMetka () {

        if (MainMenu.tutorial == false) {
            if (pc.poslednjiAbility == 0) {			// AA
                HP -= pc.aaSmanjenjeEnergije + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.aaSmanjenjeEnergije;
            }
            if (pc.poslednjiAbility == 1) {			// S1
                HP -= pc.a1Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a1Damage;
            }
            if (pc.poslednjiAbility == 2) {			// S2
                HP -= pc.a2Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a2Damage;
            }
            if (pc.poslednjiAbility == 3) {			// ULTI
                HP -= pc.ultiDamage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.ultiDamage;
            }
            SpPassives();
        } else {
            HP = 0;
        }
		
		// Ten small explosions are jittered by up to ±0.5 in height and depth to form a burst.
		for (int i = 0; i < 10; i++) {
			PojavaEksplozije = Instantiate (Eksplozija, new Vector3(transform.position.x, transform.position.y+1.2f + UnityEngine.Random.Range(-0.5f, 0.5f), transform.position.z - UnityEngine.Random.Range(-0.5f, 0.5f)), Quaternion.Euler (new Vector3 (20, 0, 0))) as Transform;
			Destroy (PojavaEksplozije.gameObject, 0.7f);
		}
		
		randomZvuk = UnityEngine.Random.Range (0f, 3f);
		GetComponent<AudioSource> ().volume = (0.3f + UnityEngine.Random.Range (0f, 3f));
		
		
		randomZvuk = UnityEngine.Random.Range (0f, 5f);
		GetComponent<AudioSource> ().volume = (0.3f + UnityEngine.Random.Range (0f, 3f));
		if (randomZvuk > 0 && randomZvuk <= 1) {
			GetComponent<AudioSource> ().PlayOneShot (zvukMinionCrash1);
		}
		if (randomZvuk > 1 && randomZvuk <= 2) {
			GetComponent<AudioSource> ().PlayOneShot (zvukMinionCrash2);
		}
		if (randomZvuk > 2 && randomZvuk <= 3) {
			GetComponent<AudioSource> ().PlayOneShot (zvukMinionCrash3);
		}
		if (randomZvuk > 3 && randomZvuk <= 4) {
			GetComponent<AudioSource> ().PlayOneShot (zvukMinionExplozija2);
		}
		if (randomZvuk > 4 && randomZvuk <= 5) {
			GetComponent<AudioSource> ().PlayOneShot (zvukMinionExplozija);
		}
	

	}

    /// <summary>
    /// Applies the current character's on-hit passive for the last ability used. rand is a float in
    /// [0, 10), so a test such as rand &lt; 5 is a 50 % chance. Each damage value uses the same
    /// Power-scaled formula as PogodakMetka.
    /// </summary>
    private void SpPassives () {
        float rand = UnityEngine.Random.Range (0f, 10f);
        
        switch (pc.myCharacter) {
            // For DemonLord, auto-attacks have a 50 % chance of a 3-tick burn of 6 % per tick (18
            // % total). S1 burns 10 % per tick, and S2 burns a third per tick, adding its full
            // scaled damage again over 3 s.
            case PlayerCtrl.character.DemonLord:
                if (pc.poslednjiAbility == 0) {
                    if (rand >= 0 && rand < 5)
                        DamageOverTime ((pc.aaSmanjenjeEnergije + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.aaSmanjenjeEnergije) / 100 * 18 / 3, 3);
                }
                if (pc.poslednjiAbility == 1) {
                    DamageOverTime ((pc.a1Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a1Damage) / 100 * 10, 3);
                }
                if (pc.poslednjiAbility == 2) {
                    DamageOverTime ((pc.a2Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a2Damage) / 3, 3);
                }
                break;
            // For Desperado, auto-attacks have a 20 % chance of a second full scaled hit, shown by
            // the player's PassiveCritical effect on the body for 2 s.
            case PlayerCtrl.character.Desperado:
                if (pc.poslednjiAbility == 0) {
                    if (rand >= 0 && rand < 2) {
                        HP -= pc.aaSmanjenjeEnergije + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.aaSmanjenjeEnergije;
                        despPasivAA = Instantiate (pc.PassiveCritical, new Vector3 (transform.position.x, transform.position.y + 2.5f, transform.position.z - 1.5f), transform.rotation) as GameObject;
                        despPasivAA.transform.parent = AnimatingMinjon.transform;
                        Destroy (despPasivAA.gameObject, 2f);
                    }
                }
                break;
            // For Gaia, auto-attacks have a 10 % chance to shorten the player's cooldowns.
            case PlayerCtrl.character.Gaia:
                if (pc.poslednjiAbility == 0) {
                    if (rand >= 0 && rand < 1) {
                        pc.DecreaseCooldownGaya ();
                    }
                }
                break;
            // For MadScientist, auto-attacks burn 30 % per tick over 3 ticks. S2 heals the player
            // by its scaled damage, clamped to basheHp.
            case PlayerCtrl.character.MadScientist:
                if (pc.poslednjiAbility == 0) {
                    DamageOverTime ((pc.aaSmanjenjeEnergije + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.aaSmanjenjeEnergije) / 100 * 30, 3);
                }
                if (pc.poslednjiAbility == 2) {
                    pc.hp += pc.a2Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a2Damage;
                    if (pc.hp > pc.basheHp) {
                        pc.hp = pc.basheHp;
                    }
                }
                break;
            // For Viking, S1 splashes its scaled damage onto every other minion or bigminion
            // within 35 units. The > 0.0001 test skips this unit itself, which already took the
            // hit in PogodakMetka.
            case PlayerCtrl.character.Viking:
                if (pc.poslednjiAbility == 1) {
                    var gameObjects = GameObject.FindGameObjectsWithTag ("minion");
                    foreach (var neki in gameObjects) {
                        double dist = Math.Abs (Vector3.Distance (neki.transform.position, transform.position));
                        Debug.Log (dist);
                        if (dist > 0.0001 && dist < 35) {
                            neki.GetComponent<Ai_Minion> ().HP -= pc.a1Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a1Damage;
                        }
                    }
                    var gameObjects2 = GameObject.FindGameObjectsWithTag ("bigminion");
                    foreach (var neki in gameObjects2) {
                        double dist = Math.Abs (Vector3.Distance (neki.transform.position, transform.position));
                        if (dist > 0.0001 && dist < 35) {
                            neki.GetComponent<Ai_BigMinion> ().HP -= pc.a1Damage + (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power - 8) * 0.15f * pc.a1Damage;
                        }
                    }
                    pc.vEkspl1 = Instantiate (pc.VikingEkslp1, new Vector3 (transform.position.x, transform.position.y + 0.5f, transform.position.z - 1.5f), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
                    pc.vEkspl1.transform.parent = AnimatingMinjon.transform;
                    Destroy (pc.vEkspl1, 0.5f);
                }
                break;
        }
    }

	/// <summary>
	/// Runs the damage as a coroutine on this unit, so it stops if the object is deactivated before
	/// all ticks land.
	/// </summary>
	void DamageOverTime (float myDamage, int time) {
        StartCoroutine (DamageOverTimeLoop(myDamage, time));
        
    }
    /// <summary>
    /// Waits 1 s before each tick, so time = 3 means damage at 1, 2 and 3 s. HP is only lowered
    /// here, and the Update check turns a result below 0.1 into a death.
    /// </summary>
    IEnumerator DamageOverTimeLoop (float myDamage, int time){
        for (int i = 0; i < time; i++) {
            yield return new WaitForSeconds (1.0f);
            HP -= myDamage;
        }
    }
}
