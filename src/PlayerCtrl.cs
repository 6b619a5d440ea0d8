/*
 * Holds the state of a Unity player controller component: audio clips, textures, GUI styles,
 * cameras and GameObject references set in the Inspector, plus counters, stat values and many bool
 * flags paired with float timers. Public fields are serialized, so the values saved in a scene or
 * prefab replace the initializers written here once the component exists. Private fields are not
 * serialized and start from their initializer or their type's default (false, 0 or null) each time
 * the component is created. Many public GameObject fields are followed by a private field of the
 * same type whose name adds the suffix Pojava, and many bool fields sit next to a float whose name
 * ends in Timer. The class declares fields only, so the one fixed order is that C# runs these
 * initializers in declaration order before Unity deserializes and before any Unity callback.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class PlayerCtrl : MonoBehaviour
{
	/// <summary>
	/// Public, so the Inspector value stored with a scene or prefab replaces this true; editing the
	/// initializer later only reaches components that are newly added or reset.
	/// </summary>
	public bool gasenjeAchivmentsaBool = true;
	public AudioClip padanjeKamenja;
	public AudioClip smejanjeLutke;
	/// <summary>
	/// The 1 is only what a newly added component gets; as a public int the Inspector can set any
	/// value, including 0 or a negative one.
	/// </summary>
	public int potrebanRevive = 1;
	/// <summary>
	/// Serialized array whose length comes from the Inspector and may be 0, so any index into it
	/// has to stay below its Length.
	/// </summary>
	public AudioClip[] zvuciJunaka;

	//PASIVA
	public bool udarenJump = false;

	public Texture pokAvatar10pcTxt;

	public Transform[] OblaciPrefab;

	public int banane;
	
	//VikiStats
	public float speedFactorMPzaMetke;
	public bool prikaziStat = false;

	public bool osigranjeWina = false;
	public Texture GameOverBezRevive;
	public GameObject VikingEkslp1;
	/// <summary>
	/// Explicit 0f equals the float default, so a new component would start at 0 even without it.
	/// </summary>
	public float brojanjeMPIzgubio = 0f;
	public GameObject vEkspl1;

	public AudioClip[] Snd_Victory;
	public AudioClip[] Snd_AB_1;
	public AudioClip[] Snd_AB_2;
	public AudioClip[] Snd_Ulti;
	public AudioClip Snd_SpeedBoost;

	public Transform Vatra;
	/// <summary>
	/// Private Transform with no initializer: null until code assigns it, and not kept when the
	/// scene is saved.
	/// </summary>
	private Transform PojavaVatre;

	public bool otvoriDugmePobede = false; 

	public bool retargetingAbility = false;
	public bool retargetingAbilityB = false;
	public bool prosalCoolDownTimer = false;
	public bool prosalCoolDownTimerB = false;
	
	public AudioClip coinsClicked;
	public int brojacCoina = 0;
	public int brojacPowerCore = 0;
	public float brojacRewardTimer = 0;
	public float brojacRewardZvukTimer = 0;
	
	public int statistikaVreme;
	public int statistikaMetri;
	
	public Texture unlockCharactersTxt;
	private int br;

	/// <summary>
	/// Private, so the Inspector cannot change this 0 starting value.
	/// </summary>
	private float ZbirStarsa = 0;

	public Texture[] unlockedAchTxt;

	/// <summary>
	/// A private double with no initializer starts at 0.0 and is not serialized.
	/// </summary>
	private double gayaPasivA1;

	//HP
	public GameObject prednjiHP;
	public GameObject zadnjiHP;
	private GameObject speedRedBoostIgre;

	public bool minionFinger = false;
	
	public bool mozeDaUdariIzAirJumpa = false;
	public int pickedUpPowerCores = 0;

	//quitAGame
	public Texture quitAGame;
	public Texture quitOK;
	public Texture quitCA;

	private GameObject winChamp;
	private GameObject winCart;

	public bool mpQuit;
	public Camera pedestalCamera;
	public Transform pedestal;
	public Transform pedestalCart;
	public Texture MpWonTxt;
	public Texture MpLossTxt;

	public bool pobedioMP;
	public float pobedioMPTiming;
	public bool izgubioMP;
	public bool krajMP;
	public bool ukljuciUltiBoost;
	

	//boulderOrb
	public GameObject[] BouldersObject;
	/// <summary>
	/// Private holder with no initializer, null until assigned, unlike the public array above it,
	/// which is filled in the Inspector.
	/// </summary>
	private GameObject BouldersPojava;

	public float syncSpeed;
	public Texture healTxtSredina;
	public Texture backgroundTxt;
	public bool ucitavaScenu;
	public bool vratiLaganoSpeed;

	public bool IspaljenPlejer = false;
	public bool PocetniBoosTraje = false;
	public float PocetnoIspaljivanjeBrzina;

	public bool PovecajPocetnuBrzinuDoMaxa = false;
	public bool PovecajPocetniSpeedBoostDoMaxa = false;
	/// <summary>
	/// Float timer that starts at 0f; the bools above it start false, so a new component begins
	/// with all of them off.
	/// </summary>
	public float PovecajPocetniSpeedBoostDoMaxaTimer = 0f;
	public bool speedBoostFinal = false;
	public bool pov = false;

	public Texture headStartTxt;
	public Texture headStartTxt1;
	public Texture coinBoosterTxt;
	public Texture coinBoosterTxt1;
	public Texture missionBoosterTxt;
	public Texture missionBoosterTxt1;
	
	/// <summary>
	/// Both counters start at 0 on a new component, but being public they can be given other
	/// starting values in the Inspector.
	/// </summary>
	public int pocetniCoin = 0;
	public int pocetniPowerCore = 0;
	public bool prosliFreeRewardi = false;
	public bool mozeReward = false;
	
	public int ucitatiLevel = 0;

	public AudioClip metalHitSnd;
	public AudioClip metalFallingSnd;

	//scientistA1
	public double vikingPasivAA = 0;
	/// <summary>
	/// The explicit null matches the default for a reference field and only spells out the start
	/// state.
	/// </summary>
	private GameObject muzika = null;

	public Texture[] brojReviveTxt;
	
	//jump A1
	public bool skocioAirJump = false;
	public bool skocioPauza = false;
	public bool targeted = false;
	public Texture targetedTxt;
	public Texture position1Txt;
	public Texture position2Txt;
	public Texture position3Txt;
	public Texture position4Txt;
	/// <summary>
	/// odbrojavanjeStart and pozicijaPlejera both start at zero; the Inspector can still store
	/// other values for them.
	/// </summary>
	public float odbrojavanjeStart = 0f;
	public int pozicijaPlejera = 0;
	public Texture startTxt1;
	public Texture startTxt2;
	public Texture startTxt3;
	public Texture startTxtGo;

	//VIKING
	public GameObject PassiveCritical;
	private GameObject PassiveCriticalPojava;
	public bool passiveReduceDamage = false;

	//SCIENTIST
	public bool passiveBurn = false;
	public GameObject passiveBurnParticle;
	private GameObject passiveBurnParticlePojava;
	/// <summary>
	/// Every flag in this block starts false; only the public ones can be switched on from the
	/// Inspector before play.
	/// </summary>
	public bool pustenDemonBurn = false;
	
	//ROMAN

	public bool passiveHealthRegeneration = false;
	public GameObject HealthRegenerationPartikl;
	private GameObject HealthRegenerationPartiklPojava;

	public bool passivePreventingAbillities= false;
	public GameObject preventingAbillitiesParticle;
	private GameObject preventingAbillitiesParticlePojava;
	public bool preventingAbillities = false;
	public bool preventingAbillitiesTimer = false;

	//DESPERADO

	public bool passiveShieldFuturistic = false;
	public GameObject pasiveFuturisticParticle;
	private GameObject pasiveFuturisticParticlePojava;


	/// <summary>
	/// Unity serializes a public List of GameObject; an entry whose object has been destroyed
	/// compares equal to null through Unity's overloaded == operator, so entries can read as null
	/// after the list was filled.
	/// </summary>
	public List<GameObject> BotPlayer;
	public float distancaOdSvakogBota;
	public float distanceMP;
	public GameObject targetOrb;
	public bool prosaoUspenoKapmpanjuPaPrikaziIDaljeDIsplay = false;
	
	//GAIA

	public GameObject MagnetParticle;

	//ROMAN

	public float RomanUltiPower = 0f;
	public float RomanUltiArmor = 0f;
	public float RomanUltiStability = 0f;
	public float RomanUltiSpeed = 0f;
	public float RomanUltiStatSpeed = 0f;
	public float RomanUltiStamina = 0f;

	/// <summary>
	/// Private float with no initializer, so it starts at 0 and only code can change it.
	/// </summary>
	private float potrebniMetri;

	public Texture RewardsTxt;
	public bool RewardsProsao = false;

	//NOVA CAMPAIGN POBEDA
	public Texture CongratulationsFinishCampaignTxt;

	//FINGER
	public Texture[] fingerPrint;
	/// <summary>
	/// Both counters start at 0 and are public, so a scene can store a nonzero starting count.
	/// </summary>
	public int tutFingerAPritisnut = 0;
	public int tutFingerBPritisnut = 0;

	//GOLDS____________________________________________________
	public Texture[] goldTxt;

	public Texture boostShieldTxt;
	public Texture boostDamageTxt;
	public Texture boostMagnetTxt;
	public Texture boostPowerCoreTxt;
	public Texture boostSpeedTxt;
	public Texture boostUltiTxt;

	public Texture VignetteTxt;
	public bool vignetteUkljucen;

	public Texture minionEkranPodloga;
	public Texture vremeEkranPodloga;
	public Texture stars1Txt;
	public Texture stars2Txt;
	public Texture stars3Txt;

	/// <summary>
	/// Unity serializes double fields too, so this value comes from the Inspector and is 0 on a
	/// newly added component.
	/// </summary>
	public double minjonDamageBase;
	public GUIStyle beliTekstic;
	public bool vikingUltyOver = false;
	public bool vikingUltyGetBack = false;
	public bool vikingStoji = false;

	public Texture uiFreewithBotsGold;

	public bool smanjenjeBrzine3Sekunde = false;
	public GameObject speedBoostPartikl;
	public GameObject speedBoostPartiklWhite;

	public Texture tutorijalTxt;
	public bool tutCantMoveLeftRightPlayer = false;
	public bool tutMinionsCantShot = false;
	public bool tutPlayerCantAutoAttack = false;
	public bool tutPlayerCantMove = false;
	public bool tutPogdjenPlejer = false;
	public bool tutPlayerCantShot = false;
	public bool tutPlayerCantAbillity = false;
	public bool neunistivostPosleHeadStarta = false;
	public float tutTimer = 0f;
	public float tutNapraviPreprekuTimer = 0;
	public bool tutNapraviPreprekuTimerDuck = false;
	public GameObject tutDuckObject;
	public GameObject tutJumpObject;
	/// <summary>
	/// Starts at 0 in code, but a scene or prefab can store another starting phase, which wins over
	/// this initializer.
	/// </summary>
	public int tutorialPhase = 0;
	public bool sledeciTutorial = false;
	public bool akcijaTutoriala = false;
	public bool setujTutorijalAkciju = false;

	/// <summary>
	/// Serialized string array filled in the Inspector; its length may be 0, so lookups must stay
	/// within Length.
	/// </summary>
	public string[] tutorialText;

	public Texture tutTxtMadScientist;
	public Texture tutTxtMinion1;
	public Texture tutTxtMinion2;

	public Texture tutArrowUp;
	public Texture tutArrowDown;
	public Texture tutArrowLeft;
	public Texture tutArrowRight;
	public Texture tutNextBtn;
	public Texture wellDoneMainMenuTxt;

	public GameObject particleSpeedParticlePU;
	public GameObject particleDamagePU;
	public GameObject particleShieldPU;
	public GameObject particleSpeedBoostPU;
	public GameObject particleHeadStartBonus;
	public GameObject particleHeal;

	/// <summary>
	/// Two private holders of the same type, both null until assigned and not serialized.
	/// </summary>
	private GameObject PojavaBonusaPowera;
	private GameObject PojavaBonusaPowera1;

	public bool puDamageIncrease = false;
	public bool puShield = false;
	public bool puCoinMagnet = false;
	public bool puPackOfCoins = false;

	/// <summary>
	/// Private reference of type Ai_Minion; not serialized, so it is null after every load until
	/// code assigns it.
	/// </summary>
	private Ai_Minion minionAI;

	public float PowerUpTime = 0f;
	public bool napraviPowerUp = false;

	public GameObject ObjectPowerCore;
	public GameObject powerUpDamageIncrease;
	public GameObject powerUpShield;
	public GameObject powerUpCoinMagnet;
	public GameObject powerUpCoinMagnet1;
	public GameObject powerUpPackOfCoins;
	public GameObject powerUpSpeedBoost;
	public GameObject powerUpHeal;
	public GameObject powerUpUltimateBoost;

	public Texture izlazTxt;
	/// <summary>
	/// GUIStyle is serializable, so the font, colors and padding of this style are edited in the
	/// Inspector and saved with the component.
	/// </summary>
	public GUIStyle noviFakinStil;

	public GUIStyle tutorialStil;
	/// <summary>
	/// The int literal 0 converts to float implicitly, so vreme starts at 0.0.
	/// </summary>
	public float vreme = 0;
	public Texture statPodlogaTxt;
	public Texture statTxt;
	public Texture kontTxt;
	public Texture plejTxt;
	public Texture WellDonePodlogaTxt;
	public bool PrikaziNivo = false;

	public bool statistika = false;
	public bool postaviRevive = false;
	private Transform BazookaFind;
	public bool pritisnutQTE = false;
	public bool desperadoLokovanjeKrenulo = false;

	//VATRA U RUCI

	public bool VatraURukama = false;

	public GameObject DS_AutoAttackBullet;

	//djavoljaBazooka
	private GameObject pucnjiGO;

	public bool zavrsioNivo = false;

	public Transform ScientistRuka;
	public Transform StoljpiPozicija;
	public Transform StoljpiPozicija1;

	public GameObject[] IskreKadaSkoci;

	//***** DesperadoObjekti objekti
	public GameObject PojavaDL2URuciModel;
	public GameObject TeleportObject;
	public GameObject UltimateVikingNumbers;
	private GameObject UltimateScientistNumbersPojava;
	//***** DesperadoObjekti
	private PlayerCtrl pc;

	//--------
	public GameObject DS_AB1_IskrePistolja;
	public GameObject DesperadoPucanjPistolja;
	public GameObject DesperadoUltimatePucanj;
	//---
	public GameObject DLAutoAttack;

	//---DemonLordUltimateAnim
	public Transform macDemonLorda;
	public bool proslaEksplozijaPrepreke = false;
	public GameObject explCartVK;
	public GameObject explCartDL;
	public GameObject explCartDS;
	public GameObject explCartGY;
	public GameObject explCartMS;
	public GameObject explCartRM;
	private GameObject explozijaCarta;

	/// <summary>
	/// Two public strings whose values come from the Inspector or from code, not from an
	/// initializer.
	/// </summary>
	public string skinPlejera;
	public string skinKarta;

	public Transform RukaDemonLorda;
	public bool odbrojavanjeLasa = false;
	public float odbrojavanjeLasaTimer = 0f;
	public bool unistenUhvacenLasom = false;
	public GameObject lasoObjekt;
	public bool lasoAkcija = false;
	public GameObject uhvaceniLasomObjekt;

	public float starDesperadoSpeed;
	public float starMaxDesperadoSpeed;

	public bool OHM3G4 = false;
	public bool neunistivostVikinga = false;

	public bool desperadoAB1Timer = false;
	public bool pokreniDesperadoAB1Pucanje = false;
	public float pokreniDesperadoAB1PucanjeTimer = 0f;

	public bool autoRevive = false;
	
	/// <summary>
	/// Private Animator references start null and are not serialized, so each has to be assigned at
	/// run time before it is used.
	/// </summary>
	private Animator anim;
	private Animator animWin;

	public int winBoolWin;

	public bool IsPlayer = true;
	/// <summary>
	/// Public, so the 5f here only applies to newly added components; a saved Inspector value
	/// replaces it.
	/// </summary>
	public float gameOverReviveTimer = 5f;
	/// <summary>
	/// Private bool that starts true, while most private flags in the class start false.
	/// </summary>
	private bool autoAttackProslo2Sekunde = true;

	/// <summary>
	/// Private durations of 9 and 15 are fixed by these initializers, because the Inspector cannot
	/// change private fields.
	/// </summary>
	private float ability1Duration = 9f;
	private float ability2Duration = 15f;

	/// <summary>
	/// Private floats set to 1 and 4; only assignments in code can change them.
	/// </summary>
	private float RastGajeProporcija = 1f;
	private float timePojavaPinjona = 4f;

	// Movement variables.
	public float speed = 0;
	/// <summary>
	/// Public with no initializer, so a newly added component has 0 here until the Inspector sets a
	/// value.
	/// </summary>
	public float maxSpeed;
	public float baseMaxSpeed;
	public bool zapamtiMaxSpeed = false;
	public float zapamcenMax = 0f;
	public float zapamcenSpeed = 0f;
	public bool zapamcenSpeedRevive = false;
	public float speedUp;
	public float baseSpeed;
	/// <summary>
	/// Private, so 10 is its value whenever the component is created, whatever the Inspector shows
	/// for the public speed fields.
	/// </summary>
	private float moveSpeed = 10f;

	private bool idleState = true;
	public AudioClip menuClick;

	public int pritisnutaSina = 0;
	public GameObject GayaTouchSine;

	//---------
	public bool GayaAbillity1 = false;
	public int abilityA2GayeUdarioPuta = 0;

	/// <summary>
	/// The int literals 10 and 4 convert to float implicitly, so these start at 10.0 and 4.0.
	/// </summary>
	private float NovaMaglaTimer = 10;
	private float NovaMaglaDoleTimer = 4;
	
	public Texture arrowLeft;
	public Texture arrowRight;
	public Texture arrowUp;
	public Texture arrowDown;

	/// <summary>
	/// Private Texture that is null until code assigns it, unlike the public arrow textures above,
	/// which are set in the Inspector.
	/// </summary>
	private Texture QTETxt;
	public float smerQTE;
	public bool QTE;
	public float QTETimer;
	public GameObject QTEBigMinion;
	
	// Moving direction
	private Vector3 dir = Vector3.zero;
	
	public float aaSmanjenjeEnergije;
	public float a1Damage;
	public float a2Damage;
	public float ultiDamage;
	public int poslednjiAbility;

	private bool SwipeUp = false;
	private bool SwipeDown = false;
	private bool SwipeLeft = false;
	private bool SwipeRight = false;

	public bool bossInScene = false;
	
	public bool minionInScene = false;
	public bool coinInScene = false;
	
	// Boss
	public bool unistenBoss = false;
	public bool postaviFinish = false;
	public bool postavljenFinish = false;

	/// <summary>
	/// The two timers start at 0f and the flag below them starts false; all three are public and
	/// stored with the component.
	/// </summary>
	public float postaviFinishTimer = 0f;
	public float sacekajPreFinishMenijaTimer = 0f;
	public bool sacekajPreFinishMenija = false;

	// HP bar variables.
	private float mpTexture = (2.08f);
	public GameObject hpBar;
	public Texture wellDoneTxt;
	public Texture contTxt;
	
	/// <summary>
	/// These counters and the combo timer start at zero, and the combo flag starts false.
	/// </summary>
	public int campaignMode = 0;
	public int numberOfMinionsTBK = 0;
	public int minionsCrashed = 0;
	public int tenMinionsCrashed = 0;
	public int comboMinions = 0;
	public float comboTimer = 0;
	public bool combo = false;
	public GameObject finishObject;
	private GameObject finishObjectPojava;
	public Texture playAgainTxt;
	public Texture mainmenuTxt;
	public Texture speedUpTxt;
	public Texture comboTxt;
	public Texture SredinaTxt;
	public bool prikaziSrednjuTxt = false;


	public float prikaziSrednjuTxtTimer = 0f;

	// Game over
	public Texture gameOverPozadina;
	public Texture gameOverReviveBtn;
	public Texture gameOverRevBar;
	public Texture gameOverRevBarPozadina;
	public Texture QuitBtn;
	public Texture PauseTxt;

	/// <summary>
	/// Flag and both timers start off or at 0f on a new component.
	/// </summary>
	public bool trajanjeRevive = false;
	public float trajanjeReviveTimer = 0f;
	public float trajanjeReviveTrepceTimer = 0f;
	
	public bool gameOver = false;
	public bool gameOverKrece = false;
	public float gameOverKreceTimer = 0;
	public bool freeWithObstaclesTajmer = false;
	public float freeWithObstaclesTajmerTimer = 0;
	
	// Boss
	public GameObject bossObject;
	private GameObject bossObjectPojava;
	
	public Transform bossPlaceHolder;
	
	public int lives = 0;
	public float brojPredjenihMetara = 0;
	public int brojPredjenihMetaraZaokruzen = 0;
	/// <summary>
	/// Unlike lives above it, score is private: hidden from the Inspector and reset to 0 whenever
	/// the component is created.
	/// </summary>
	private int score = 0;

	/// <summary>
	/// Three private strings with no initializer, so each starts as null; joining them with +
	/// treats null as empty, but calling a method on one before it is assigned throws
	/// NullReferenceException.
	/// </summary>
	private string livesTxt;
	private string brojPredjenihMetaraTxt;
	private string brojCoinaTxt;
	public Font gameFont;

	/// <summary>
	/// The field has the same name as its type, which C# permits; inside the class the identifier
	/// Krivine can still reach the type's static members.
	/// </summary>
	public Krivine Krivine;
	public Camera MainCamera;
	public Camera BackCamera;
	public Camera BackCameraStatic;
	public Camera MainCameraStatic;
	public Transform RotatingPlayer;
	public Transform AnimatingPlayer;

	public Transform IskrePrefab;
	private Transform PojavaIskriVar;
	private Transform PojavaIskriVar1;

	public Transform MaglaPrefab;
	private Transform PojavaMagle;
	private bool PraviMaglu;
	private float PraviMagluTimer;
	private float PraviMagluDoleTimer;
	private bool PraviMagluDole;
	
	// Health system used for health and ultimate bar.
	public float hp;
	public float basheHp;
	
	// Auto attack variables.
	public bool autoAttack = false;
	/// <summary>
	/// With no access modifier the field is private by default, so it is not serialized, like the
	/// fields marked private.
	/// </summary>
	bool stopAutoAttack = false;
	private float stopAutoAttackTimer = 0f;
	private float autoAttackTimer = 0f;
	private float autoAttackProslo2SekundeTimer;
	
	// Ability variables.
	public bool abilityTarget = false; //If ability still have target or not.
	public bool abilityLongDistance = false;
	public bool abilityShortDistance = false;
	public bool abilityMediumDistance = false;

	public GameObject Target;

	public GameObject FrontDirectionObject;
	public GameObject BackDirectionObject;

	private bool rotateToTarget = false;
	
	private bool rotiraoSeNazad = false;
	private bool vracaSeUPoziciju = false;
	private float vracaSeUPozicijuTimer = 0f;
	
	//SKAKANJE I IZBEGAVANJE PREKO SCENE
	private bool vikingSkace = false;
	private float vikingSkaceTimer = 0f;

	private Vector3 zapamcenaRotacijaVikingaPreIskakanje;
	private Vector3 zapamcenaPozicijaVikingaPreIskakanje;
	
	// For saving ultimate touch
	public bool ultimateTouch;
	
	// Ability 1 variables
	private bool ability1 = false;
	/// <summary>
	/// ability1 and ability2 each keep a bool, a timer, a cooldown bool and a cooldown timer, all
	/// private and starting at false or 0.
	/// </summary>
	private float ability1Timer = 0f;
	private bool ability1Cooldown = false;
	private float ability1CooldownTimer = 0f;

	public bool skociKadaBossUdari;
	private bool predahAbilityAnimacija;
	private float predahAbilityAnimacijaTimer;
	private bool predahAbilityAnimacija1;
	private float predahAbilityAnimacijaTimer1;
	
	// Ability 2 variables.
	private bool ability2 = false;
	private float ability2Timer = 0f;
	private bool ability2Cooldown = false;
	private float ability2CooldownTimer = 0f;
	
	/// <summary>
	/// Public, so it is visible and editable in the Inspector, while the timer below it is private.
	/// </summary>
	public bool ultimate = false;
	
	private float ultimateTimer = 0f;

	public AudioClip cheeringZvuk;
	public GameObject Varnicenje;
	private GameObject VarnicenjePojava;

	public bool varnicenje;

	public Texture ultimateTxt;
	public GUIStyle ultimateBarStyle;
	public float ultimateEnergy;
	
	/// <summary>
	/// Serialized as the enum's int.
	/// </summary>
	public character myCharacter;

	/// <summary>
	/// Private, so it always starts as vehicleDemonLord, the 0 member, until code assigns it.
	/// </summary>
	private vehicle myVehicle;
	
	/// <summary>
	/// Seven public ints, each 0 on a new component until the Inspector sets it.
	/// </summary>
	public int idleBool;
	public int duckBool;
	public int jumpBool;
	public int fallBool;
	public int leanBool;
	public int victoryBool;
	public int selectBool;
	
	public int autoAttackBool;
	public int ability1Bool;
	public int ability2Bool;
	public int ultimateBool;

	//Gayina 
	public GameObject GY_UL;
	private GameObject GY_ULPojava;
	
	//Ability for Demon Lord
	public GameObject DL_Ability1;
	private GameObject DL_Ability1Pojava;
	
	public GameObject DL_Ability2;
	private GameObject DL_Ability2Pojava;
	
	public GameObject DL_UltimatePillars;
	private GameObject DL_UltimatePillarsPojava;

	public GameObject VK_AA;
	private GameObject VK_AAPojava;

	public GameObject VK_A1_LedeneIskre;
	private GameObject VK_A1_LedeneIskrePojava;

	public GameObject VK_A2_SvetlosnaLopta;
	private GameObject VK_A2_SvetlosnaLoptaPojava;

	public GameObject VK_AB1_ThrowAxe;
	private GameObject VK_AB1_ThrowAxePojava;

	public GameObject DS_AB2_Lasso;
	private GameObject DS_AB2_LassoPojava;

	public GameObject DS_AB1;
	private GameObject DS_AB1Pojava;

	//RomanAutoAttack
	public GameObject RM_AA_ThrowSpear;
	private GameObject RM_AA_ThrowSpearPojava;

	public GameObject DS_UL_FrontBackShotDesna;
	private GameObject DS_UL_FrontBackShotPojavaDesna;
	public GameObject DS_UL_FrontBackShot;
	private GameObject DS_UL_FrontBackShotPojava;

	public GameObject RM_A1_ThrowSpear;
	private GameObject RM_A1_ThrowSpearPojava;

	//DemonLordUltimate
	public GameObject DL_UL_VatraIzRuku;
	/// <summary>
	/// One public GameObject is matched here by two private holders, both null until assigned; the
	/// same shape appears with GY_WhiteExplosion_A2 and with the two DS_UL_FrontBackShot fields.
	/// </summary>
	private GameObject DL_UL_VatraIzRukuPojava;
	private GameObject DL_UL_VatraIzRukuPojava1;

	public Transform leviDLprst;
	public Transform desniDLprst;

	public GameObject RM_UL_Metak;
	private GameObject RM_UL_MetakPojava;


	public GameObject RM_UL_ZlatnaPrasina;
	private GameObject RM_UL_ZlatnaPrasinaPojava;

	public GameObject RM_UL_PrazanMetak;
	private GameObject RM_UL_PrazanMetakPojava;

	//GY ability1
	public GameObject GY_A1_Missile_rocket;
	private GameObject GY_A1_Missile_rocketPojava;

	//phoenix laser
	public GameObject GY_AA_Laser;
	private GameObject GY_AA_LaserPojava;

	public GameObject GY_WhiteExplosion_A2;
	private GameObject GY_WhiteExplosion_A2Pojava;
	private GameObject GY_WhiteExplosion_A2PojavaII;

	//Scientist naocare
	public GameObject SC_A1_GreenRay;
	private GameObject SC_A1_GreenRayPojava;

	//scientist Ability2
	public GameObject SC_A2_GreenLINK;
	private GameObject SC_A2_GreenLINKPojava;

	//scientistAA 
	public GameObject SC_AA_ThrowBottle;
	private GameObject SC_AA_ThrowBottlePojava;

	public GameObject SC_GreenParticle_AA;
	private GameObject SC_GreenParticle_AAPojava;

	//AA 
	private bool baciStreluPosleAnimacije = false;
	private float baciStreluPosleAnimacijeTimer = 0f;

	private bool baciStreluPosleAnimacijeAB1 = false;
	private float baciStreluPosleAnimacijeAB1Timer = 0f;

	//UltimateAnimation

	private bool ultimateDesperado = false;
	/// <summary>
	/// The timer is public while its flag above is private, so only the timer shows in the
	/// Inspector.
	/// </summary>
	public float ultimateDesperadoTimer = 0;
	private bool ultimateDeamonLord = false;
	private float ultimateDeamonLordTimer = 0;


	//vatra u rukama
	private bool sacekajPreVK_AA = false;
	/// <summary>
	/// In this group each private bool is paired with a private float timer; the int literal 0
	/// converts to float, so every pair starts at false and 0.
	/// </summary>
	private float sacekajPreVK_AATimer = 0;

	//AA Gaye
	private bool sacekajPreGY_AA = false;
	private float sacekajPreGY_AATimer = 0;

	//AA_SC
	private bool sacekajPreSC_AA = false;
	private float sacekajPreSC_AATimer = 0;

	//A1 GY
	private bool GajaRasteAbility1 = false;
	private float GajaRasteAbility1Timer = 0;

	public bool shieldViking = false;
	/// <summary>
	/// Private timer with no initializer, so it starts at 0 while shieldViking above it stays
	/// editable in the Inspector.
	/// </summary>
	private float shieldVikingTimer;

	/// <summary>
	/// Two private flags with no initializer, so both start false.
	/// </summary>
	private bool prosla1faza;
	private bool prosla2faza;

	public Transform Minion;
	public int brojMinjona;
	private Transform MinionPojava;
	
	public Transform Coin;
	private Transform PojavaCoina;
	private float PojavaCoinaTimer;
	private bool PraviCoin = false;
	
	//Nalepljivanje na sine
	public int Sina = 2;
	float randomSina;
	/// <summary>
	/// Sina and sina are two separate public fields because C# is case-sensitive; Sina starts at 2
	/// and sina at 0 on a new component, and each keeps its own Inspector value.
	/// </summary>
	public int sina;
	
	private float timerMinion = 0;

	private bool jumpState = false;
	private float jumpStateTimer = 0f;
	
	private bool selectState = false;
	private float selectStateTimer = 0f;
	
	private bool duckState = false;
	private float duckStateTimer = 0f;
	
	private bool fallState = false;
	private float fallStateTimer = 0f;
	
	//Staticke prepreke
	public Transform EksplozijaPrepreke;
	private Transform EksplozijaPreprekeGameObject;
	
	//Iskre sa svetlascima
	public Transform IskreSvetlostiPrefab;
	private Transform PojavaIskriSvetlostiVar;
	public GUIStyle TextStylePlava;
	public GUIStyle TextStyle;
	public GUIStyle TextStyle1;

	//OMOGUCAVANJE KRECANJA IZMEDJU SINI 
	public bool ostaoNaSinama = false;
	public bool paoJe = false;

	/// <summary>
	/// A public int counter beside three separate bool flags; the counter starts at 0 and every
	/// flag starts false.
	/// </summary>
	public int udarioPrepreku = 0;

	public bool udarioPrepreku1put = false;
	public bool udarioPrepreku2put = false;
	public bool udarioPrepreku3put = false;

	//OmoguciOdrzavanjeNaSinama
	private bool sacekajPolaSekunde = false;
	private float sacekajPolaSekundeTimer = 0f;
	private Vector2 fp;
	private Vector2 lp;
	private int i;
	
	//new sound for every character
	public AudioClip hittedDeamon;
	public AudioClip hittedViking;
	public AudioClip hittedScientist;
	public AudioClip hittedRoman;
	public AudioClip hittedGaia;
	public AudioClip hittedDesperado;

	/// <summary>
	/// Private pair with no initializers, so the flag starts false and the timer at 0.
	/// </summary>
	private bool pauzaPosleHurt;
	private float pauzaPosleHurtTimer;
	
	public AudioClip zvukDLa1;
	public AudioClip zvukDLa2;
	public AudioClip DesperadoShot;
	public AudioClip zvukSkoka;
	public AudioClip zvukCoina;
	public AudioClip zvukEksplozijaPrepreke;
	public AudioClip zvukMinionCrash1;
	public AudioClip zvukMinionCrash2;
	public AudioClip zvukMinionCrash3;
	public AudioClip zvukMinionExplozija;
	/// <summary>
	/// No access modifier, so this float is private and not serialized.
	/// </summary>
	float randomZvuk;
	public AudioClip zvukSwipeJump;
	public AudioClip zvukSwipeSide2;
	public AudioClip zvukSwipeSide1;
	public AudioClip zvukSwipeSide3;
	
	public Texture BackView;
	public Texture GoldButton;
	public Texture BackView_Glow_Pressed;
	public Texture ButtonA;
	public Texture ButtonACool;
	public Texture ButtonApressedWithGlow;
	public Texture ButtonB;
	public Texture ButtonBCool;
	public Texture ButtonBpressed;
	public Texture HP_Back_EnemyBar;
	public Texture HP_EnemyBar;
	public Texture HP_Player;
	public Texture PlayerBehind_DemonLord_svetao;
	public Texture PlayerBehind_DemonLord_taman;
	public Texture Radar;
	public Texture ResourceBar_Gold;
	public Texture ResourceBar_GoldPoweCoins_Button_pressed_Glow;
	public Texture ResourceBar_Gold_Button;
	public Texture ResourceBar_PowerCores;
	public Texture UIMulti;
	public Texture UIMultiPressed;
	public Texture UISolo;
	public Texture UISoloPressed;
	public Texture UI_MultiSolo_Glow;
	public Texture UI_UltimateFull;
	public Texture UI_UltimateFullOff;

	//DESPERADO LASO I PISTOLJ
	private GameObject Plejer;
	private float pucanjPistoljaTimer = 0;
	private bool pucanjPistolja = false;
	//-------------------------
	private bool ultimateSvetli = false;
	private float ultimateSvetliTimer = 0;
	private float ultimateSvetliTimerZaGasenje = 0;
	private bool odbrojavajUlti = false;
	private bool ultimateSvetliUkljuci = false;
	private bool ukljucenUltimate;
	/// <summary>
	/// Private float set by the int literal 2, converted implicitly; the Inspector cannot change
	/// it.
	/// </summary>
	private float vremeSvetlenjaDugmeta = 2;

	public bool skocioLevo = false;
	public bool skocioDesno = false;
	public bool skocioGore = false;
	public bool skocioGorePaNaStranu = false;

	public bool sageoSe = false;

	/// <summary>
	/// Explicit =0 initializers that equal the float default.
	/// </summary>
	private float skocioDesnoTimer =0;
	private float skocioLevoTimer = 0;
	private float skocioGoreTimer = 0;

	private bool predahPosleSkoka = false;
	private float predahTimer = 0;

	private bool pritisnutResourcePlusGold = false;
	private bool pritisnutResourcePowerCores = false;
	private float pritisnutResourcePlusGoldTimer = 0;
	private float pritisnutResourcePowerCoresTimer = 0;

	private bool pritisnutoButtonA = false;
	private bool pritisnutoButtonB = false;
	
	private float pritisnutoButtonATimer = 0;
	private float pritisnutoButtonBTimer = 0;

	/// <summary>
	/// Private floats with no initializer, so both are 0 until assigned; dividing by either before
	/// that yields Infinity or NaN in float arithmetic instead of throwing.
	/// </summary>
	private float native_width;
	private float native_height;

	private float rx;
	private float ry;
	
	private int trenutniNivo;

	public bool KameraPozadi;
	private bool pritisnutBackView;
	private bool pauzaIgre;

	public bool udarioMinjona = false;

	/// <summary>
	/// Private flag with no initializer, so it starts false each time the component is created.
	/// </summary>
	private bool InicijalizacijaPlejera;
	private GameObject championModel;
	private GameObject cartModel;
	private GameObject IzabraniPlejer;
	private GameObject IzabranoVozilo;

	public Transform Eksplozija;
	private Transform PojavaEksplozije;

	/// <summary>
	/// Public ints saved with the component; each is 0 on a newly added component until the
	/// Inspector or code sets it.
	/// </summary>
	public int statsPower;
	public int statsStamina;
	public int statsHealth;
	public int statsDefaultStamina;
	public int statsSkin;
	public int statsSelectedChampion;
	public int statsSelectedVehicle;
	public int statsSpeed;
	public int statsArmor;
	public int statsStability;
	public int statsSkinVehicle;

	private GameObject zlatnaPrasinaPojava;
	public GameObject zlatnaPrasina;

	private MissionControl mc;

	private bool uhvacenLasom;
	/// <summary>
	/// Private reference typed as PlayerCtrl, so it can point at this component or another one; it
	/// is null until assigned and not serialized.
	/// </summary>
	private PlayerCtrl pcLaso;
	private float savedSpeedSD;
	public bool immobilised;
	public bool invertControls;

	/// <summary>
	/// The flag and its timer are private and start at false and 0, while the model and damage
	/// fields below are public and set in the Inspector.
	/// </summary>
	private bool insigna;
	private float insignaTimer;
	public GameObject InsignaModel;
	private GameObject InsignaModelPojava;
	public float insignaDamage;

	/// <summary>
	/// One bool and four floats, all private with no initializers, so they start at false and 0.
	/// </summary>
	private bool okreniNazad;
	private float vremeOkretanja;
	private float protekloVremeDoOkretanja;
	private float protekloOkretanje;
	private float protekloMaxOkretanje;

	/// <summary>
	/// Private GameObject with no initializer, null until code assigns it.
	/// </summary>
	private GameObject despPasivAA;
}
