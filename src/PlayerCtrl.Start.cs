/*
 * Prepares one racer when its scene loads. Awake makes the Gaia touch marker, sets the speed and
 * timing flags, and caches the cameras and the inner player object. Start then reads the champion
 * and vehicle choice from the menu save (outside multiplayer) and spreads stat surpluses across
 * power, health and stamina. It sets per-champion ability numbers and a per-vehicle passive, loads
 * the skinned champion and cart prefabs from Resources, nests them, and schedules repeating jobs
 * by name with Invoke and InvokeRepeating. The Set*Transform methods later re-find bone transforms
 * inside this object's own hierarchy for multiplayer racers.
 */
using HighlightingSystem;
using System;
using UnityEngine;
public partial class PlayerCtrl : MonoBehaviour
{
    /// <summary>
    /// Unity runs Awake before Start, so GayaTouchSine, Plejer and baseSpeed exist by the time
    /// Start hides the marker and moves Plejer. baseSpeed records the 7 set here; Start may later
    /// raise speed to 9.5 without touching baseSpeed.
    /// </summary>
    private void Awake()
    {
        // The touch marker is created once per racer at a fixed world position; Start deactivates
        // it straight away.
        GayaTouchSine = (GameObject)Instantiate(Resources.Load("w_Gaia_touchSine"));
        GayaTouchSine.transform.position = new Vector3(-1.818354f, 23f, 8.85f);
        PowerUpTime = 0f;
        napraviPowerUp = false;
        zapamcenSpeedRevive = false;
        zapamtiMaxSpeed = false;
        postaviRevive = false;
        odbrojavanjeLasa = false;
        odbrojavanjeLasaTimer = 0f;
        zavrsioNivo = false;
        vreme = 0f;
        proslaEksplozijaPrepreke = false;
        unistenUhvacenLasom = false;
        neunistivostVikinga = false;
        speed = 7f;
        lasoAkcija = false;
        OHM3G4 = false;
        desperadoAB1Timer = false;
        pokreniDesperadoAB1Pucanje = false;
        pokreniDesperadoAB1PucanjeTimer = 0f;
        this.baseSpeed = this.speed;
        brojMinjona = 0;
        // Other scripts (touch, curving) read this racer's cameras through these copies.
        BackCameraStatic = BackCamera;
        MainCameraStatic = MainCamera;
        // Plejer is the first child of this object's first child, so the prefab hierarchy must
        // keep that order or this lookup picks a different object.
        Plejer = transform.GetChild(0).GetChild(0).gameObject;
        // In game mode 1 the level display is switched on; other modes leave PrikaziNivo at
        // whatever it already holds.
        if (MainMenu.gameMode == 1)
        {
            PrikaziNivo = true;
        }
    }
    /// <summary>
    /// Only indices 1 to 12 are filled; index 0 stays unset, and Start sets tutorialPhase to 1 so
    /// the phase number can be used directly as the index.
    /// </summary>
    private void IncijalizirajTutorijalText()
    {
        tutorialText[1] = "Welcome Player to the mighty race, where glory awaits you.";
        tutorialText[2] = "To advance, do nothing.";
        tutorialText[3] = "Well done you are ready now.";
        tutorialText[4] = " .. just kidding...haha...  Now lets add some obstacles. You can avoid them by swiping up or down.";
        tutorialText[5] = "Now what can you do against some opponents? Swipe left or right in order to change rails. You will automatically attack the opponent on the same rail as you.";
        tutorialText[6] = "Oh god I made a mistake. You were not supposed to kill them and go that far. Let me call my supervisor...";
        tutorialText[7] = "Well aren't you a thorn in my side? Lets see what you can do against more efficient guards.";
        tutorialText[8] = "Enemy attacks can be dangerous. Try to avoid them by changing lanes.";
        tutorialText[9] = "You can take enemies faster by using your special abilities. Press the ability key and target the enemy you wish to attack. You can only target enemies which have a white orb over them once you pressed your ability.";
        tutorialText[10] = "How is it possible.  This didn't go according to my calculations. Send more guards!!!!!";
        tutorialText[11] = "If your opposition is too strong you can use your ultimate ability. This ability charges up when killing or attacking opponents. When the bar charges, you can press on it to unleash your ability.";
        tutorialText[12] = "Muhahahaha it was all just a test to see if you where worthy of my attention. It appears that you are. Now good luck for your quest for all the glory. Remember having me against you might prove fatal.";
    }
    public void ResetGayaPassiveA1()
    {
        this.gayaPasivA1 = 0.0;
    }
    private void Start()
    {
         
        // The named method runs once after 6 seconds, by which point the rest of Start has already
        // set gasenjeAchivmentsaBool to true.
        Invoke("GasenjeTextureAchivmentsa", 6);
        this.okreniNazad = false;
        // The int overload of Random.Range excludes its upper bound, so the turn time is a whole
        // number from 7 to 24 seconds.
        this.vremeOkretanja = UnityEngine.Random.Range(7, 25);
        this.protekloVremeDoOkretanja = 0f;
        this.protekloOkretanje = 0f;
        this.protekloMaxOkretanje = 1.333f;
        this.banane = 0;
        this.gayaPasivA1 = 0.0;
        // A tutorial run starts with an empty ultimate bar; every other run starts with it full at
        // 100.
        if (MainMenu.tutorial)
        {
            this.ultimateEnergy = 0f;
        }
        else
        {
            this.ultimateEnergy = 100f;
        }
        // The gold and power-core totals are snapshotted here so later code can compare them with
        // the end-of-race totals.
        pocetniCoin = MainMenu.variables.gold;
       pocetniPowerCore = MainMenu.variables.powercores;
        if (MainMenu.multiplayerScene)
        {
            this.pedestalCamera = GameObject.Find("PedestalCamera").GetComponent<Camera>();
            this.pedestal = GameObject.Find("Pedestal").GetComponent<Transform>();
            this.pedestalCart = GameObject.Find("PedestalCart").GetComponent<Transform>();
        }
        muzika = GameObject.Find("_Muzika");
        // Music is at 0.7 volume when sound is on and silent when it is off; the object named
        // "_Muzika" must exist in the scene or this throws.
        if (MainMenu.zvuk)
        {
            muzika.GetComponent<AudioSource>().volume = 0.7f;
        }
        else
        {
            muzika.GetComponent<AudioSource>().volume = 0.0f;
        }
        syncSpeed = 0f;
        mpQuit = false;
        pickedUpPowerCores = 0;
            otvoriDugmePobede = false;
        prikaziStat = false;
        osigranjeWina = false;
        gasenjeAchivmentsaBool = true;
        retargetingAbility = false;
                mozeDaUdariIzAirJumpa = false;
        pobedioMP = false;
        pobedioMPTiming = 0f;
        udarenJump = false;
        izgubioMP = false;
        krajMP = false;
        ukljuciUltiBoost = false;
        ucitavaScenu = false;
        vratiLaganoSpeed = false;
        ucitatiLevel = 0;
        vikingPasivAA = 0.0;
        mozeReward = false;
        IspaljenPlejer = false;
        PocetniBoosTraje = false;
        PocetnoIspaljivanjeBrzina = 0f;
        PovecajPocetnuBrzinuDoMaxa = false;
        PovecajPocetniSpeedBoostDoMaxa = false;
        PovecajPocetniSpeedBoostDoMaxaTimer = 0f;
        speedBoostFinal = false;
        prosliFreeRewardi = false;
        potrebanRevive = 1;
        skocioAirJump = false;
        brojacRewardTimer = 0f;
        brojacCoina = 0;
        brojanjeMPIzgubio = 0f;
        brojacPowerCore = 0;
        skocioPauza = false;
        odbrojavanjeStart = 0f;
        passiveReduceDamage = false;
        passiveBurn = false;
        passiveHealthRegeneration = false;
        pustenDemonBurn = false;
        passivePreventingAbillities = false;
        preventingAbillities = false;
        preventingAbillitiesTimer = false;
        preventingAbillities = false;
        passiveShieldFuturistic = false;
       
        // The first campaign level forces index 3 for both champion and vehicle, which the
        // switches below map to the Demon Lord and his cart. This writes into the saved selection,
        // not only into this racer.
        if (MainMenu.gameMode == 1 && campaignMode==0 && MainMenu.level==1)
        {
            MainMenu.variables.chosenChampion = 3;
            MainMenu.variables.chosenVehicle = 3;
        }

        // In a multiplayer scene the stats fields are not loaded from the menu save here and keep
        // the values they already hold.
        if (!MainMenu.multiplayerScene)
        {
            statsSelectedChampion = MainMenu.variables.chosenChampion;
            statsSelectedVehicle = MainMenu.variables.chosenVehicle;
            statsPower = MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power;
            statsStamina = MainMenu.variables.champions[MainMenu.variables.chosenChampion].Stamina;
            statsHealth = MainMenu.variables.champions[MainMenu.variables.chosenChampion].Health;
            statsDefaultStamina = MainMenu.variables.champions[MainMenu.variables.chosenChampion].DefaultStamina;
            statsSkin = MainMenu.variables.champions[MainMenu.variables.chosenChampion].Skin;
            statsSpeed = MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Speed;
            statsArmor = MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Armor;
            statsStability = MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Stability;
            statsSkinVehicle = MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Skin;
        }

        // Each stat gains 0.3 of the surplus of the other two stats over their champion defaults.
        // For example, health 10 above its default with stamina and power at default gives power
        // +3 and stamina +3, while health gains 0. Negative surpluses lower the other stats in the
        // same way.
        float calculateVariablePower = (statsHealth - MainMenu.variables.champions[statsSelectedChampion].DefaultHealth) * .3f
                                     + (statsStamina - MainMenu.variables.champions[statsSelectedChampion].DefaultStamina) * .3f;

        float calculateVariableHealth = (statsPower - MainMenu.variables.champions[statsSelectedChampion].DefaultPower) * .3f
                                     + (statsStamina - MainMenu.variables.champions[statsSelectedChampion].DefaultStamina) * .3f;

        float calculateVariableStamina = (statsHealth - MainMenu.variables.champions[statsSelectedChampion].DefaultHealth) * .3f
                                     + (statsPower - MainMenu.variables.champions[statsSelectedChampion].DefaultPower) * .3f;


        // All three bonuses are computed from the unmodified stats before any of them is written,
        // so the order of these three assignments does not matter.
        statsPower = statsPower + (int)Math.Round(calculateVariablePower);
        statsHealth = statsHealth + (int)Math.Round(calculateVariableHealth);
        statsStamina = statsStamina + (int)Math.Round(calculateVariableStamina);
        // The champion index picks the character, the Resources prefix for its skin (for example
        // "DL" plus skin 2 gives "DL2") and its ability numbers. An index outside 0 to 5 hits the
        // default and leaves all of these unchanged, including skinPlejera, which Resources.Load
        // needs below.
        switch (statsSelectedChampion)
        {
            case 3:
                this.myCharacter = PlayerCtrl.character.DemonLord;
                skinPlejera = "DL" + statsSkin.ToString();
                this.ability1Duration = 6f;
                this.ability2Duration = 12f;
                aaSmanjenjeEnergije = 48;
                a1Damage = 100;
                a2Damage = 50;
                ultiDamage = 300;
                break;

            case 2:
                this.myCharacter = PlayerCtrl.character.Roman;
                skinPlejera = "RM" + statsSkin.ToString();
                this.ability1Duration = 9f;
                this.ability2Duration = 15f;
                aaSmanjenjeEnergije = 50;
                a1Damage = 120;
                a2Damage = 200;
                ultiDamage = 0;
                break;

            case 5:
                this.myCharacter = PlayerCtrl.character.MadScientist;
                skinPlejera = "MS" + statsSkin.ToString();
                this.ability1Duration = 15f;
                this.ability2Duration = 15f;
                aaSmanjenjeEnergije = 40;
                a1Damage = 120;
                a2Damage = 130;
                ultiDamage = 300;
                break;

            case 4:
                this.myCharacter = PlayerCtrl.character.Gaia;
                skinPlejera = "GY" + statsSkin.ToString();
                this.ability1Duration = 14f;
                this.ability2Duration = 7f;
                aaSmanjenjeEnergije = 50;
                a1Damage = 100;
                a2Damage = 130;
                ultiDamage = 360;
                break;

            case 1:
                this.myCharacter = PlayerCtrl.character.Desperado;
                skinPlejera = "DS" + statsSkin.ToString();
                this.ability1Duration = 15f;
                this.ability2Duration = 15f;
                aaSmanjenjeEnergije = 55;
                a1Damage = 55;
                a2Damage = 100;
                ultiDamage = 220;
                // Only the Desperado gets the critical-hit particle. It is spawned half a unit
                // above the racer, tilted 20 degrees on X, and kept hidden until needed.
                PassiveCriticalPojava = Instantiate(PassiveCritical, new Vector3(this.transform.position.x, (this.transform.position.y + 0.5f), this.transform.position.z), Quaternion.Euler(new Vector3(20, 0, 0))) as GameObject;
                PassiveCriticalPojava.SetActive(false);
                break;

            case 0:
                this.myCharacter = PlayerCtrl.character.Viking;
                skinPlejera = "VK" + statsSkin.ToString();
                this.ability1Duration = 10f;
                this.ability2Duration = 15f;
                aaSmanjenjeEnergije = 58;
                a1Damage = 110;
                a2Damage = 100;
                ultiDamage = 500;
                break;

            default:
                break;
        }

        poslednjiAbility = 0;
        // Both durations are rescaled from the stamina surplus over its default. This surplus
        // already includes the bonus added above, so the redistribution changes ability length as
        // well.
        ability1Duration = CalculateAbility(statsStamina - statsDefaultStamina, 0.08f, ability1Duration, -1);
        ability2Duration = CalculateAbility(statsStamina - statsDefaultStamina, 0.08f, ability2Duration, -1);


        // The vehicle index picks the cart skin prefix (the champion prefix plus "C") and turns on
        // one vehicle passive. The particles are created at the racer's position and are parented
        // to the cart only after the cart exists further down.
        switch (statsSelectedVehicle)
        {
            case 3:
                myVehicle = vehicle.vehicleDemonLord;
                skinKarta = "DLC" + statsSkinVehicle.ToString();

                passiveBurn = true;
                passiveBurnParticlePojava = Instantiate(passiveBurnParticle, new Vector3(this.transform.position.x, (this.transform.position.y + 0.5f), this.transform.position.z), Quaternion.Euler(new Vector3(20, 0, 0))) as GameObject;
                passiveBurnParticlePojava.SetActive(false);

                break;

            case 2:
                myVehicle = vehicle.vehicleRoman;
                skinKarta = "RMC" + statsSkinVehicle.ToString();

                passiveReduceDamage = true;
                break;

            case 5:
                myVehicle = vehicle.vehicleMadScientist;
                skinKarta = "MSC" + statsSkinVehicle.ToString();

                passivePreventingAbillities = true;
                preventingAbillitiesParticlePojava = Instantiate(preventingAbillitiesParticle, new Vector3(this.transform.position.x, (this.transform.position.y + 0.5f), this.transform.position.z), Quaternion.Euler(new Vector3(20, 0, 0))) as GameObject;
                preventingAbillitiesParticlePojava.SetActive(false);
                break;

            case 4:
                myVehicle = vehicle.vehicleGaia;
                skinKarta = "GYC" + statsSkinVehicle.ToString();

                passiveShieldFuturistic = true;
                pasiveFuturisticParticlePojava = Instantiate(pasiveFuturisticParticle, new Vector3(this.transform.position.x, (this.transform.position.y + 0.5f), this.transform.position.z), Quaternion.Euler(new Vector3(20, 0, 0))) as GameObject;
                pasiveFuturisticParticlePojava.SetActive(false);
                break;

            case 1:
                myVehicle = vehicle.vehicleDesperado;
                skinKarta = "DSC" + statsSkinVehicle.ToString();

                // The Desperado cart has no particle; its passive is a 6 percent stability
                // increase, and the int cast drops any fraction.
                statsStability = (int)(statsStability * 1.06f);
                break;

            case 0:
                myVehicle = vehicle.vehicleViking;
                skinKarta = "VKC" + statsSkinVehicle.ToString();
                passiveHealthRegeneration = true;
                HealthRegenerationPartiklPojava = Instantiate(HealthRegenerationPartikl, new Vector3(this.transform.position.x, (this.transform.position.y + 0.5f), this.transform.position.z), Quaternion.Euler(new Vector3(20, 0, 0))) as GameObject;
                // Unlike the other passive particles, the regeneration particle starts visible.
                HealthRegenerationPartiklPojava.SetActive(true);
                break;

            default:
                break;
        }

        // basheHp stores the hp just set as the ceiling that HealthRegeneration heals up to.
        PostavljanjeHealtha();
        this.basheHp = hp;

        // maxSpeed starts at 10. In game mode 1 it grows from the speed surplus over 8, in modes 2
        // and 3 by the full vehicle speed (speed 8 gives 18), and in any other mode it stays 10.
        maxSpeed = 10;
        if (MainMenu.gameMode == 2 || MainMenu.gameMode == 3 || MainMenu.multiplayerScene)
            speed = 9.5f;

        if (MainMenu.gameMode == 1)
            maxSpeed += CalculateAbility(statsSpeed - 8, 0.15f, 8, 1);
        else if (MainMenu.gameMode == 2 || MainMenu.gameMode == 3)
            maxSpeed += statsSpeed;

        this.baseMaxSpeed = maxSpeed;

        // Outside multiplayer the models sit 0.7 lower and the cart is rolled -10 degrees on Z; a
        // multiplayer scene uses neither offset.
        float offsetPlejera = 0.7f;
        float offsetKarta = -10;

        if (MainMenu.multiplayerScene)
        {
            offsetPlejera = 0;
            offsetKarta = 0;
        }


        if (this.myCharacter == character.DemonLord)
        {
            this.championModel = (GameObject)Instantiate(Resources.Load(skinPlejera));
            this.championModel.transform.position = new Vector3(-1.553668f, 21.35F - offsetPlejera, 0.007293311f);

            // GameObject.Find searches the whole scene by name and returns one match, which can
            // belong to another racer when several share the same rig. For that reason a
            // multiplayer scene re-finds these bones after one second from this object's own
            // children.
            RukaDemonLorda = GameObject.Find("DeamonLord_RIG:rightFinger3_Joint1").transform;
            macDemonLorda = GameObject.Find("DemonLord_Sword").transform;
            leviDLprst = GameObject.Find("DeamonLord_RIG:leftThumb1_Joint3").transform;
            desniDLprst = GameObject.Find("DeamonLord_RIG:rightThumb1_Joint3").transform;

            if (MainMenu.multiplayerScene)
            {
                Invoke("SetDeamonLordHandTransform", 1);
            }
        }
        else if (this.myCharacter == character.Desperado)
        {
            this.championModel = (GameObject)Instantiate(Resources.Load(skinPlejera));
            this.championModel.transform.position = new Vector3(-1.553668f, 21.35f - offsetPlejera, 0.007293311f);
            StoljpiPozicija = GameObject.Find("desperado_RIG_LowRes:gun_R_JNT").transform;
            StoljpiPozicija1 = GameObject.Find("desperado_RIG_LowRes:gun_L_JNT").transform;
            if (MainMenu.multiplayerScene)
            {
                Invoke("SetDesperadoTransform", 1);
            }
        }
        else
        {
            this.championModel = (GameObject)Instantiate(Resources.Load(skinPlejera));
            this.championModel.transform.position = new Vector3(-1.553668f, 21.35F - offsetPlejera, 0.007293311f);
            if (this.myCharacter == character.MadScientist)
            {
                ScientistRuka = GameObject.Find("Mad_Scientist_RIG:Mad_Scientist_RIG:leftThumb1_Joint3").transform;
                if (MainMenu.multiplayerScene)
                {
                    Invoke("SetScientistTransform", 1);
                }
            }
        }

        // The cart goes under AnimatingPlayer and the champion under the cart, so both follow its
        // animation. Resetting the champion's local rotation afterwards cancels any rotation it
        // had, so the champion takes the cart's tilt.
        this.cartModel = (GameObject)Instantiate(Resources.Load(skinKarta));
        this.cartModel.transform.position = new Vector3(-1.567967f, 21.38364f - offsetPlejera, -0.1633998f);
        this.cartModel.transform.rotation = Quaternion.Euler(new Vector3(0, 0, offsetKarta));

        this.cartModel.transform.parent = this.AnimatingPlayer.transform;
        this.championModel.transform.parent = this.cartModel.transform;

        this.championModel.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));

        // Each passive particle created in the vehicle switch is reparented to the cart here so it
        // rides along; this must come after cartModel is created.
        if (passivePreventingAbillities)
        {
            preventingAbillitiesParticlePojava.transform.parent = this.cartModel.transform;
        }
        if (passiveShieldFuturistic)
        {
            pasiveFuturisticParticlePojava.transform.parent = this.cartModel.transform;
        }
        if (passiveBurn)
        {
            passiveBurnParticlePojava.transform.parent = this.cartModel.transform;
        }

        if (passiveHealthRegeneration)
        {
            HealthRegenerationPartiklPojava.transform.parent = this.cartModel.transform;
        }

        // The Animator is read from the spawned champion. The parameter names are hashed once so
        // later SetBool calls avoid hashing strings every frame.
        this.anim = this.championModel.GetComponent<Animator>();

        idleBool = Animator.StringToHash("Idle");
        duckBool = Animator.StringToHash("Duck");
        jumpBool = Animator.StringToHash("Jump");
        fallBool = Animator.StringToHash("Fall");
        leanBool = Animator.StringToHash("Lean");
        victoryBool = Animator.StringToHash("Victory");
        selectBool = Animator.StringToHash("Select");
        autoAttackBool = Animator.StringToHash("AutoAttack");
        ability1Bool = Animator.StringToHash("Ability1");
        ability2Bool = Animator.StringToHash("Ability2");
        ultimateBool = Animator.StringToHash("Ultimate");

        this.MainCamera.enabled = true;
        this.BackCamera.enabled = false;

        if (MainMenu.multiplayerScene)
        {
            this.targetOrb.SetActive(false);
            // In a multiplayer scene pc holds the PlayerCtrl of the one object that
            // FindGameObjectWithTag returns for the "Player" tag.
            pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
           
        }


        prosaoUspenoKapmpanjuPaPrikaziIDaljeDIsplay = false;
        RewardsProsao = false;
        vignetteUkljucen = false;

        IncijalizirajTutorijalText();

        tutorialPhase = 1;

        vikingUltyOver = false;
        vikingUltyGetBack = false;
        vikingStoji = false;

        smanjenjeBrzine3Sekunde = false;

        tutCantMoveLeftRightPlayer = false;
        tutMinionsCantShot = false;
        tutPlayerCantAutoAttack = false;
        tutPlayerCantMove = false;
        tutPogdjenPlejer = false;
        tutPlayerCantShot = false;
        tutPlayerCantAbillity = false;
        tutTimer = 0.0f;
        akcijaTutoriala = false;
        sledeciTutorial = true;
        setujTutorijalAkciju = false;

        neunistivostPosleHeadStarta = false;

        mc = GetComponent<MissionControl>();

        GayaTouchSine.SetActive(false);
        pritisnutaSina = 0;

        GayaAbillity1 = false;

        abilityA2GayeUdarioPuta = 0;
        // Only the height of the inner player object is set, to 1.4; its x and z are kept.
        Plejer.transform.position = new Vector3(Plejer.transform.position.x, 1.4f, Plejer.transform.position.z);

        anim.SetBool(idleBool, true);

        pritisnutResourcePlusGold = false;
        pritisnutResourcePowerCores = false;
        vremeSvetlenjaDugmeta = 2.0f;
        pritisnutResourcePlusGoldTimer = 0.0f;
        pritisnutResourcePowerCoresTimer = 0.0f;

        pritisnutoButtonA = false;
        pritisnutoButtonB = false;
        pritisnutoButtonATimer = 0.0f;
        pritisnutoButtonBTimer = 0.0f;

        pucanjPistoljaTimer = 0.0f;
        pucanjPistolja = false;

        ultimateSvetli = false;
        ultimateSvetliTimer = 0.0f;
        ultimateSvetliTimerZaGasenje = 0.0f;
        odbrojavajUlti = false;

        ultimateSvetliUkljuci = false;


        ukljucenUltimate = false;

        // The rail index starts at 2.
        Sina = 2;

        skocioLevo = false;
        skocioDesno = false;
        skocioGore = false;
        sageoSe = false;
        skocioGorePaNaStranu = false;

        mpTexture = 2.08f;
        this.score = 0;
        this.comboTimer = 0f;
        this.combo = false;
        this.prikaziSrednjuTxt = false;
        this.prikaziSrednjuTxtTimer = 0f;
        this.gameOver = false;
        this.gameOverKrece = false;
        this.gameOverKreceTimer = 0;

        // This replaces the value each champion case set above, so every champion starts with 33.
        aaSmanjenjeEnergije = 33;

        // Unity's bool conversion of a component is false when it is missing or destroyed, so a
        // racer without MissionControl counts as having no boss and spawns none.
        this.bossInScene = mc && mc.bossInScene;
        this.minionInScene = false;
        this.coinInScene = false;
        this.unistenBoss = false;
        this.postaviFinish = false;
        this.postavljenFinish = false;
        postaviFinishTimer = 0.0f;
        sacekajPreFinishMenija = false;
        sacekajPreFinishMenijaTimer = 0.0f;


        if (mc && mc.bossInScene)
        {
            bossObjectPojava = Instantiate(bossObject, bossPlaceHolder.transform.position, Quaternion.identity) as GameObject;
        }

        // The start-up animation on the inner player plays first; VratiKlackalicu runs just over
        // 0.8 seconds later.
        Plejer.GetComponent<Animation>().Play("StartUskakanje");
        Invoke("VratiKlackalicu", 0.8001f);

        // Regeneration runs only in game modes above 1. It starts 2 seconds in and then ticks once
        // a second.
        if (passiveHealthRegeneration && MainMenu.gameMode > 1)
        {
            InvokeRepeating("HealthRegeneration", 2, 1);
        }

        if (passivePreventingAbillities)
        {
            // The ability-blocking window opens at 20 seconds and then every 25 seconds, and each
            // one lasts 5 seconds, so the windows are 20–25, 45–50, 70–75 seconds and so on.
            InvokeRepeating("AbillitiesTimer", 20, 25);
        }

        // From 5 seconds on, the champion's pose inside the cart is re-snapped twice a second.
        InvokeRepeating("IspravljanjeLezenjaUKartu", 5, 0.5f);

        // With auto revive the game-over countdown is 2 seconds instead of 8.
        if (autoRevive)
        {
            gameOverReviveTimer = 2f;
        }
        else
        {
            gameOverReviveTimer = 8f;
        }

        // Each race that starts with stored head starts uses up one of them. With none left the
        // flag is cleared so the run gets no head start.
        if (MainMenu.bonusHeadStartInt > 0)
        {
            MainMenu.bonusHeadStartInt--;
            MainMenu.bonusHeadStart = true;
        }
        else
        {
            MainMenu.bonusHeadStart = false;
        }
        PokaziSpeedBoostParticle();

        if (MainMenu.multiplayerScene)
        {
            // A multiplayer race runs with campaign mode and game mode set to 0 and is marked as
            // started. Game mode checks earlier in Start have already used the previous value.
            campaignMode = 0;
            MainMenu.gameMode = 0;
            MainMenu.igraKrenula = true;
            // The player's stake is held for the race: QuitMP gives it back, a win pays it twice.
            if (IsPlayer)
                MainMenu.variables.gold -= MainMenu.makeABet;

        }


    }

    /// <summary>
    /// The white boost particle is spawned 0.7 above and 1.5 behind the racer and follows
    /// AnimatingPlayer. It is destroyed after 10 seconds whether or not another particle later
    /// takes over the speedRedBoostIgre field.
    /// </summary>
    private void PokaziSpeedBoostParticle()
    {
        speedRedBoostIgre = Instantiate(speedBoostPartiklWhite, new Vector3(transform.position.x, transform.position.y + 0.7f, transform.position.z - 1.5f), transform.rotation) as GameObject;
        speedRedBoostIgre.transform.parent = AnimatingPlayer.transform;
        Destroy(speedRedBoostIgre, 10f);
    }
    /// <summary>
    /// Works the same as the boost particle but uses the other prefab; both write the same field,
    /// so the later call replaces the stored reference.
    /// </summary>
    private void PokaziSpeedSlowParticle()
    {
        speedRedBoostIgre = Instantiate(speedBoostPartikl, new Vector3(transform.position.x, transform.position.y + 0.7f, transform.position.z - 1.5f), transform.rotation) as GameObject;
        speedRedBoostIgre.transform.parent = AnimatingPlayer.transform;
        Destroy(speedRedBoostIgre, 10f);
    }

    /// <summary>
    /// This keeps the champion seated: while the Viking is not jumping, its local position in the
    /// cart is reset, and its rotation is reset too unless the back camera is active.
    /// </summary>
    private void IspravljanjeLezenjaUKartu()
    {
        if (!vikingSkace)
        {
            if (!KameraPozadi)
            {
                this.championModel.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            }

            this.championModel.transform.localPosition = new Vector3(0.0143f, -0.033638f, 0.170693f);
        }
    }

    /// <summary>
    /// Each tick adds 2 percent of the base hp, capped at the base. With base 500 that is 10 per
    /// tick, so 495 becomes 505 and is clamped to 500.
    /// </summary>
    private void HealthRegeneration()
    {
        if (hp < basheHp)
        {
            hp += basheHp * 0.02f;
            if (hp > basheHp)
            {
                hp = basheHp;
            }
        }
    }
    /// <summary>
    /// Raises the blocking flag, shows its particle and schedules AbillitiesTimerOff 5 seconds
    /// later.
    /// </summary>
    private void AbillitiesTimer()
    {
        preventingAbillitiesTimer = true;
        Invoke("AbillitiesTimerOff", 5);
        preventingAbillitiesParticlePojava.SetActive(true);

    }
    /// <summary>
    /// Closes the window opened by AbillitiesTimer by hiding the particle and clearing the flag.
    /// </summary>
    private void AbillitiesTimerOff()
    {
        preventingAbillitiesParticlePojava.SetActive(false);
        preventingAbillitiesTimer = false;
    }

    /// <summary>
    /// Searches only the transforms under this object, skipping inactive ones. If several share a
    /// name the last one wins; if none match, the field keeps the transform GameObject.Find gave it
    /// in Start.
    /// </summary>
    public void SetDeamonLordHandTransform()
    {
        Transform[] tempRef = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform it in tempRef)
        {
            if (it.name == "DeamonLord_RIG:rightFinger3_Joint1")
            {
                RukaDemonLorda = it.transform;
            }
        }
        foreach (Transform it in tempRef)
        {
            if (it.name == "DemonLord_Sword")
            {
                macDemonLorda = it.transform;
            }
        }
        foreach (Transform it in tempRef)
        {
            if (it.name == "DeamonLord_RIG:leftThumb1_Joint3")
            {
                leviDLprst = it.transform;
            }
        }

        foreach (Transform it in tempRef)
        {
            if (it.name == "DeamonLord_RIG:rightThumb1_Joint3")
            {
                desniDLprst = it.transform;
            }
        }
    }
    /// <summary>
    /// Re-finds the Desperado's right and left gun joints under this object in the same way, for
    /// the multiplayer case scheduled from Start.
    /// </summary>
    public void SetDesperadoTransform()
    {
        Transform[] tempRef = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform it in tempRef)
        {
            if (it.name == "desperado_RIG_LowRes:gun_R_JNT")
            {
                StoljpiPozicija = it.transform;
            }
        }
        foreach (Transform it in tempRef)
        {
            if (it.name == "desperado_RIG_LowRes:gun_L_JNT")
            {
                StoljpiPozicija1 = it.transform;
            }
        }
    }

    /// <summary>
    /// Re-finds the Mad Scientist's thumb joint under this object; the doubled rig prefix is part
    /// of the bone name as it appears in the model.
    /// </summary>
    public void SetScientistTransform()
    {
        Transform[] tempRef = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform it in tempRef)
        {
            if (it.name == "Mad_Scientist_RIG:Mad_Scientist_RIG:leftThumb1_Joint3")
            {
                ScientistRuka = it.transform;
            }
        }
    }
}
