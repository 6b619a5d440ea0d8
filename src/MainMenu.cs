/*
 * Runs the game's main menu as a Unity IMGUI component: it keeps the player's progress in static
 * fields and persists it by copying those fields into a Variables object, which BinaryFormatter
 * writes to a file. Awake creates that object and must run before Start, which loads the save and
 * resets the static page and dialog flags so the menu opens on its main page. OnGUI scales a
 * 960x640 layout to the real screen and, on each pass, draws whichever pages and dialogs the flags
 * select. Its button handlers flip flags, grant rewards or call SwitchScreen, which activates
 * another screen object and deactivates this menu's root. Update handles the per-frame work:
 * deferred saves, the evolve-all achievement, opening the treasure lottery, music volume, and the
 * GameServer calls that fetch profiles and the leaderboard, send a duel invite and poll for
 * incoming ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

/// <summary>
/// Nearly all state is static, so every instance shares it and other classes can read it as
/// MainMenu.x. Static values also survive from one scene load to the next, which is why Start
/// resets the page and dialog flags. Variables is the only object written to disk.
/// </summary>
public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Request for a save. Update clears it and then calls SaveVariables on the next frame, so any
    /// number of requests within one frame produce a single write.
    /// </summary>
    public static bool snimiMedalju = false;
    /// <summary>
    /// The serialized save object. Awake creates an empty one, and LoadVariables replaces it with
    /// the file's contents. Gold, power cores and lastVisit are read and written only on this
    /// object and never through the statics, so it must exist before any bet, reward or daily check
    /// runs.
    /// </summary>
    public static Variables variables;

    public static bool igraKrenula = false;
    public static bool pritisnuoPauzu = false;
    /// <summary>
    /// Request to open the treasure lottery. Update consumes it and calls UkljuciBlago, so the
    /// camera switch happens in Update rather than during a GUI event.
    /// </summary>
    public static bool ukljuciBlagoSad = false;
    /// <summary>
    /// Set together with ukljuciBlagoSad by the seventh daily reward. When the first lottery's OK
    /// button is pressed, this flag schedules a second lottery through UkljuciDrugiPutBlago and is
    /// then cleared.
    /// </summary>
    public static bool ponoviBlagoDrugiput = false;
    public Texture supersonicOfferTxt;
    public Texture supersonicTxt;

    public Texture likeUsFacebookTxt;
    public Texture likeUsTwitterTxt;

    public Texture shopGoTxt;
    /// <summary>
    /// Shows the prompt that offers the shop. The bet buttons set it when a chosen stake is larger
    /// than variables.gold.
    /// </summary>
    public bool shopGo = false;

    public Texture CancelTxt;
    public Texture btnOKi;

    public Texture plejerPodloga;

    public GameObject shopObject;
    public Texture bestDist1, coinsColl1, pvpEarnings1, pvpDuel1;

    /// <summary>
    /// Text of the leaderboard search field. The TextField call caps it at 10 characters.
    /// </summary>
    public string search4Player = "...";
    /// <summary>
    /// Active leaderboard tab: 0 is coins collected, 1 best distance, 2 PvP duels and 3 PvP
    /// earnings. Update passes it to GameServer.Leaderboard whenever the list is fetched again.
    /// </summary>
    public int pritisnutaStat = 0;

    public Texture lead1;
    public Texture lead2;
    public Texture lead3;
    public Texture leadNorm;

    /// <summary>
    /// Becomes true once 'try luck' is pressed. This hides the button while the 2.2 second
    /// animation plays, so each lottery makes only one draw.
    /// </summary>
    public bool pritisnutoDugme = false;

    public Texture praznoPoljeChataTxt;
    /// <summary>
    /// While true, OnGUI draws only the lottery and then returns, which blocks the rest of the
    /// menu.
    /// </summary>
    public static bool treasureOn = false; 

    /// <summary>
    /// Medal pictures, indexed 0 to 2, drawn beside the achievement rows.
    /// </summary>
    public Texture[] medalsTxt;
    /// <summary>
    /// Prize pictures. PrikaziWin uses indices 0 to 11, so the array needs at least 12 entries.
    /// </summary>
    public Texture[] winTxts;
    private Texture winTexture;

    public Texture winLotteryTxt;
    public Texture tryLuckTxt;

    public Camera menuCamera;
    public Camera treasCamera;

    public GameObject treasure;

    public bool promenjenStatus = false;

    public Texture bckLeadTexture;

    /// <summary>
    /// Indexed by dailyReward minus 1 for dailyReward 1 to 7, so the array needs seven entries.
    /// </summary>
    public Texture[] dailyRewardsTxt;
    public Texture rewardBytton;
    /// <summary>
    /// Shows the daily reward dialog and hides the main page buttons until the player claims the
    /// reward.
    /// </summary>
    public bool prikaziDailyNagradu = false;

    public Texture acceptedTxt;
    public Texture notAcceptedTxt;

    public Texture achievmentsBarFull;
    public Texture achievmentsBarEmpty;

    /// <summary>
    /// Profile shown on the stat screen and used by the leaderboard to find the player's own row.
    /// Setting it to null asks Update for a fresh download. If that download returns null, it stays
    /// null and Update tries again every frame.
    /// </summary>
    public static PlayerProfileInfo playerProfile = null;
    public static PlayerLeaderboardInfo PlayerProfileInfo = null;

    public Texture inviteTxt;
    public Texture acceptTxt;

    public Texture invOKTxt;
    public Texture invCATxt;

    /// <summary>
    /// Name of the player that the duel button targets. Update copies it to invitedName when the
    /// invite is sent.
    /// </summary>
    public static string playerToInviteName;

    /// <summary>
    /// These three flags form the outgoing duel chain: dlgInvite asks the player to confirm the
    /// target, betInvite then asks for the stake, and invitingPlayer tells Update to send the
    /// invite.
    /// </summary>
    public static bool dlgInvite = false;
    public static bool betInvite = false;
    public static bool invitingPlayer = false;

    /// <summary>
    /// Set by GameServer.Ping when another player sends an invite. It shows the incoming invite
    /// dialog and hides most other buttons, because nearly every handler checks it.
    /// </summary>
    public static bool invitedPlayer = false;
    /// <summary>
    /// Stake of the current invite, whether sent or received. It holds 3500 until Update or Ping
    /// writes it.
    /// </summary>
    public static int invitedValue = 3500;
    public static string invitedName = " ";
    /// <summary>
    /// Marks a duel as accepted from either side. This class sets it on acceptance and clears it in
    /// Start.
    /// </summary>
    public static bool prihvacenInvite = false;
    /// <summary>
    /// Shows the reply dialog for an invite this player sent. odgovorNaInviteStaJeOdlucio holds the
    /// result of GameServer.Invite and picks between the accepted and rejected pictures.
    /// </summary>
    public static bool odgovorNaInvite = false;
    public static bool odgovorNaInviteStaJeOdlucio = true;
    public string odgovorNaInviteIme;
    /// <summary>
    /// Seconds since the last Ping. Update polls once this passes 1 and then resets it to 0.
    /// </summary>
    public float odgovorNaInviteTimer = 0.0f;

    /// <summary>
    /// When false, OnGUI draws two chat buttons, and either one sets it back to true.
    /// </summary>
    public static bool ukljuciChat = true;

    public GameObject chatObject;
    public Texture chatTxt;

    /// <summary>
    /// Stake for the next match. The bet buttons set 0, 250, 500, 1000 or 2500, and invite
    /// acceptance sets invitedValue. This class only records the amount and does not subtract any
    /// gold.
    /// </summary>
    public static int makeABet = 0;

    //da li je player dosao iz multiplayera, bilo da je btn PLAY ili preko Challenge
    public static bool multiplayerScene = false;

    /// <summary>
    /// achievmentsTxt also serves as the avatar set. Index 0 is the locked icon, 1 to 9 are
    /// achievement icons, and 10 is the finished-campaign icon and the default playerPicture.
    /// achievmentsText holds the ten row captions.
    /// </summary>
    public Texture[] achievmentsTxt;
    public string[] achievmentsText;

    /// <summary>
    /// Leaderboard row the player clicked. Update reads playerList at this index to get the
    /// username to download.
    /// </summary>
    public int pritisnutDrugiPlejer = 0;

    public Texture leadOsnovaTxt;
    public Texture leadCoinCollectedBtn;
    public Texture leadPvpComp;
    public Texture leadPvpDuel;

    public Texture leadSearchtxt;
    public Texture leadBestDistanceTxt;
    public Texture leadPozadinaTxt;

    public Texture duelTxt;

    public Texture playerProfileTxt;
    public Texture playerProfilePodloga;

    public static int ukupnoPlejera = 1;

    public Texture betPodglogaTxt;
    public Texture betBtn0, betBtn250, betBtn500, betBtn1000, betBtn2500;
    public AudioClip cashSnd;

    //options and about
    public AudioSource muzika;

    public Texture optAboutaTxt;
    public Texture optPodlogaTxt;
    public Texture optSndOnTxt, optSndOffTxt, optAboutTxt;

    public Texture MPTxt;
    public Texture minonIcon;

    public Texture Stars3Txt;
    public Texture Stars2Txt;
    public Texture Stars1Txt;

    public Texture InstructionsTxt;
    public Texture InstructionsTxt1, InstructionsTxt2, InstructionsTxt3, InstructionsTxt0;
    public Texture ContinueInstructionsTxt;

    //data structure
    public static int playerPicture = 10;
    /// <summary>
    /// The bet checks and rewards do not use gold and powerCores here; they use variables.gold and
    /// variables.powercores. Of these statics, only coins is written in this class, where it is
    /// reset.
    /// </summary>
    public static int coins, score, gold, powerCores;

    public static int onlineStatus = 1;
    /// <summary>
    /// ResetDataMM resets this field, but the daily reward check reads variables.lastVisit, not
    /// this static.
    /// </summary>
    public static string lastVisit = "000000";

    public static bool neRadiDownload = false;
    /// <summary>
    /// File name appended to Application.persistentDataPath by SaveVariables and LoadVariables. It
    /// starts with a slash, so the result is a path inside that folder.
    /// </summary>
    public static string imeFajlaPlayerInfo = "/r23l1sglfckOBRISI1122fuc22sk.ror";

    //campaign structure
    public static int level = 0;
    /// <summary>
    /// Highest campaign level the player can select. A slot whose level number is above it is drawn
    /// red with a lock and ignores selection.
    /// </summary>
    public static int unlockedLevel = 0;
    /// <summary>
    /// Stars per campaign level, indexed by level number 1 to 20. The campaign page never reads
    /// indices 0 or 21. A value of 1 to 3 selects a star picture, and any other value draws
    /// nothing.
    /// </summary>
    public static int[] StarsInCampaign = new int[22];

    /// <summary>
    /// Current campaign page, from 1 to 4. Page p shows levels 5p-4 to 5p; for example, page 3
    /// shows levels 11 to 15.
    /// </summary>
    public int cetvrtinaLevela = 1;

    public static int coinsCollected = 0;
    public static int bestDistance = 0;
    public static int pvpDuel = 0;
    public static int pvpEarnings = 0;

    public static int minionsKilled = 0;
    public static int playersKilled = 0;

    /// <summary>
    /// Daily reward streak, from 0 to 7. It advances once for each consecutive calendar day and
    /// resets to 0 after two or more days away.
    /// </summary>
    public static int dailyReward = 0;

    public static int prosecniUpgrade = 10;
    public static int maksimalanUpgrade = 30;

    /// <summary>
    /// Page and overlay flags read by OnGUI. menuMain, menuGameMode, menuCampaign, menuStat and
    /// menuLeaderboard choose the page. betting, optionsDlg and aboutDlg are overlays on the main
    /// page. sakriInfo is only reset in this class.
    /// </summary>
    public static bool menuMain = true;
    public static bool betting = false;
    public static bool menuStatOtherPlayer = false;

    public static bool optionsDlg = false;
    public static bool aboutDlg = false;
    public static bool menuGameMode = false;
    public static bool menuCampaign = false;
    public static bool menuStat = false;
    public static bool menuLeaderboard = false;
    public static bool sakriInfo = false;

    /// <summary>
    /// Besides the values in the trailing note, the multiplayer and invite paths in this class set
    /// 0.
    /// </summary>
    public static int gameMode; //1 je story, 2 je free for all, 3 je race, 4 duel
    /// <summary>
    /// Selected campaign level number, from 1 to 20. It is the level that Continue loads through
    /// ucitajKampanju.
    /// </summary>
    public static int selektovanMeni;

    /// <summary>
    /// Sound setting. Each frame, Update copies it to KontrolaMuzike.ukljucenaMuzika and sets the
    /// music volume to 1 or 0.
    /// </summary>
    public static bool zvuk = true;

    /// <summary>
    /// True when the stat screen shows the player's own profile. In that case avatar clicks change
    /// playerPicture and the duel button is hidden.
    /// </summary>
    public static bool isPlayer = false;
    public static bool loggedInFlag = false;

    /// <summary>
    /// While true, OnGUI queues UcitajShop on every pass. SwitchScreen clears it.
    /// </summary>
    public bool shopping = false;

    public GUIStyle tekstic1; //yellow
    public GUIStyle tekstic2; //pink 1
    public GUIStyle tekstic3; //orange 2
    public GUIStyle teksticPlavi; //blue
    public GUIStyle teksticZuti;
    public GUIStyle tekstic; //pink 2
    public GUIStyle teksticVeci;

    /// <summary>
    /// Shows the mission instructions panel and its Continue button on the campaign page.
    /// </summary>
    public static bool instructionsShow = false;

    public static bool tutorial = false;
    /// <summary>
    /// Set when any clickable campaign slot is pressed, whether locked or not. In this class only
    /// Start resets it.
    /// </summary>
    public bool pressButton = false;

    /// <summary>
    /// Mission caption shown under the info bar. It starts as pocetniRaceText and changes once
    /// selektovanMeni matches a mission type.
    /// </summary>
    string ispisiRace;
    public Texture camp_black;
    public Texture camp_green; 
    public Texture camp_frame;
    public Texture camp_red;
    public Texture ico_survive, ico_minion, ico_boss, ico_time;

    /// <summary>
    /// Mission captions by type: 0 tutorial, 1 timed race, 2 survival, 3 kill all and 4 boss. OnGUI
    /// chooses one from the selected level number.
    /// </summary>
    string raceText0 = "Learn the basics";
    string raceText1 = "Finish the race before you run out of time";
    string raceText2 = "Stay alive";
    string raceText3 = "Kill all the enemies";
    string raceText4 = "Fight your most powerful opponent yet";
    string pocetniRaceText = "Select your mission";

    /// <summary>
    /// The daily check writes currentDate. That check declares its own local oldDate, so this
    /// oldDate field is never read.
    /// </summary>
    System.DateTime currentDate;
    System.DateTime oldDate;

    /// <summary>
    /// Run-once guard for the daily reward check. Awake and ResetDataMM set it and the check clears
    /// it, so the check runs once after each Awake.
    /// </summary>
    public static bool proveraRewardsaNaPaljenu = true;

    //achievments
    public static bool achFinishedCampaign = false;
    /// <summary>
    /// Achievement flags. They are saved through variables and shown on the profile screen, and
    /// Update awards achEvolveAllPowerUps itself.
    /// </summary>
    public static bool achKill500minions = false;
    public static bool achCollect5000Coins = false;
    public static bool achWind50Duels = false;
    public static bool achWind250Duels = false;
    public static bool achKill250Players = false;
    public static bool achEvolveAllPowerUps = false;
    public static bool ach3StarsFullCampaign = false;
    public static bool achPurchasePowerCores = false;
    public static bool achMaxUpgradeChartChamp = false;

    //bonus supply
    public static int bonusScoreBoosterInt = 0;
    /// <summary>
    /// Counts of owned boosters. The lottery raises them, and they are saved. The bool flags below
    /// are only reset in this class.
    /// </summary>
    public static int bonusCoinBoosterInt = 0;
    public static int bonusHeadStartInt = 0;

    public static bool bonusScoreBooster = false;
    public static bool bonusScoreBooster3 = false;
    public static bool bonusCoinBooster = false;
    public static bool bonusCoinBooster3 = false;
    public static bool bonusHeadStart = false;
    public static bool bonusHeadStart500 = false;

    //power ups structure
    public static int powerUpPackOfCoinsLevel = 0; //level ide do 4
    /// <summary>
    /// Power-up levels. The lottery stops raising them at 4. Five of them, excluding speed, add up
    /// to the total that Update checks for the evolve-all achievement.
    /// </summary>
    public static int powerUpCoinMagnetLevel = 0;
    public static int powerUpDamageLevel = 0;
    public static int powerUpShieldLevel = 0;
    public static int powerUpUltiLevel = 0;
    public static int powerUpSpeedLevel = 0;

    public Texture tutorialTxt;
    public Texture levelTxt;
    public Texture coinsTxt;

    public static string playerToChallengeName = "";

    string tekst;
    public GUIStyle stil;
    public GUIStyle stilAch;

    //menu

    Texture tekstura;
    public Texture backBtn, leftBtn, rightBtn, chooseBtn, campaignBtn, freeWithBotsBtn, freeWithObstaclesBtn, infoTxt;
    public Texture CampaignTxt;
    public Texture SoloRaceTxt;
    public Texture lockTxt;
    public Texture cmpBossMode, cmpMinionMode, cmpSkullMode, cmpTime1Mode, cmpTime2Mode;
    public AudioClip zvukDrveta1;
    public AudioClip zvukDrveta2;

    /// <summary>
    /// Seconds counted up in Update while start is true.
    /// </summary>
    public float kasniPosleDugmeta = 0.0f;
    public bool start = false;

    /// <summary>
    /// Virtual layout size. OnGUI scales every Rect from 960x640 to the real screen.
    /// </summary>
    static float native_width = 960;
    static float native_height = 640;
    /// <summary>
    /// Horizontal and vertical scale factors, recomputed on every OnGUI pass.
    /// </summary>
    static float rx;
    static float ry;

    static int trenutniNivo = 0;

    public Font myFont;
    public GUIStyle TextStyle;

    /// <summary>
    /// Shared by the profile and leaderboard scroll views. The leaderboard search button sets it
    /// back to the top.
    /// </summary>
    public Vector2 scrollPosition = Vector2.zero;

    public Texture btnStart, btnLeaderboard, btnProfile, btnShop, btnROG, btnOptions, bckTexture, bckTexture1, bckTexture2;

    /// <summary>
    /// Screen objects that SwitchScreen activates in place of this menu.
    /// </summary>
    public GameObject selectionScreen, shopScreen;

    //loterija
    public bool prikaziWin = false;

    /// <summary>
    /// Caption and picture of the latest lottery prize, both set by PrikaziWin.
    /// </summary>
    string winText;
    /// <summary>
    /// Lottery roll, an int cast from Random.Range(0f, 100f).
    /// </summary>
    int randomWin;

    /// <summary>
    /// Copies the static progress fields into variables and serializes that object to the save file
    /// with BinaryFormatter. Gold, power cores and lastVisit are not copied because they live only
    /// on variables. It needs variables to be non-null, which Awake guarantees. It also needs
    /// variables.StarsInCampaign to be at least as long as the 22-entry static array.
    /// </summary>
    public static void SaveVariables()
    {
        variables.level = level;
        variables.unlockedLevel = unlockedLevel;

        for (int i = 0; i < StarsInCampaign.Length; i++)
        {
            variables.StarsInCampaign[i] = StarsInCampaign[i];
        }

        variables.powerUpPackOfCoinsLevel = powerUpPackOfCoinsLevel;
        variables.powerUpCoinMagnetLevel = powerUpCoinMagnetLevel;
        variables.powerUpDamageLevel = powerUpDamageLevel;
        variables.powerUpShieldLevel = powerUpShieldLevel;
        variables.powerUpUltiLevel = powerUpUltiLevel;
        variables.powerUpSpeedLevel = powerUpSpeedLevel;

        variables.bonusScoreBoosterInt = bonusScoreBoosterInt;
        variables.bonusCoinBoosterInt = bonusCoinBoosterInt;
        variables.bonusHeadStartInt = bonusHeadStartInt;
        variables.playerPicture = playerPicture;
        variables.dailyReward = dailyReward;
        variables.coinsCollected = coinsCollected;
        variables.bestDistance = bestDistance;
        variables.pvpDuel = pvpDuel;
        variables.pvpEarnings = pvpEarnings;
        variables.minionsKilled = minionsKilled;
        variables.playersKilled = playersKilled;
        variables.achFinishedCampaign = achFinishedCampaign;
        variables.achKill500minions = achKill500minions;
        variables.achCollect5000Coins = achCollect5000Coins;
        variables.achWind50Duels = achWind50Duels;
        variables.achWind250Duels = achWind250Duels;
        variables.achKill250Players = achKill250Players;
        variables.achEvolveAllPowerUps = achEvolveAllPowerUps;
        variables.ach3StarsFullCampaign = ach3StarsFullCampaign;
        variables.achPurchasePowerCores = achPurchasePowerCores;
        variables.achMaxUpgradeChartChamp = achMaxUpgradeChartChamp;

        // File.Create truncates any existing save, so each call writes a full snapshot rather than
        // appending.
        BinaryFormatter formatter = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + imeFajlaPlayerInfo);
        formatter.Serialize(file, variables);
        file.Close();
    }

    /// <summary>
    /// Reads the save file if one exists and copies its fields into the statics, the reverse of
    /// SaveVariables. With no file it keeps the empty object from Awake and seeds a new player with
    /// 19990 gold, 5 power cores and level 2 unlocked. The seed is not written here; the next
    /// SaveVariables call stores it.
    /// </summary>
    public static void LoadVariables()
    {
        if (File.Exists(Application.persistentDataPath + imeFajlaPlayerInfo))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + imeFajlaPlayerInfo, FileMode.Open);
            // The finally block closes the file even if deserializing throws. In that case the
            // exception leaves this method before any static is overwritten, so the statics keep
            // their defaults.
            try
            {
                variables = (Variables)formatter.Deserialize(file);
            }
            finally
            {
                file.Close();
            }

            level = variables.level;
            unlockedLevel = variables.unlockedLevel;

            // The loop runs over all 22 entries of the static array, so the saved array must have
            // at least 22.
            for (int i = 0; i < StarsInCampaign.Length; i++)
            {
                StarsInCampaign[i] = variables.StarsInCampaign[i];
            }

            powerUpPackOfCoinsLevel = variables.powerUpPackOfCoinsLevel;
            powerUpCoinMagnetLevel = variables.powerUpCoinMagnetLevel;
            powerUpDamageLevel = variables.powerUpDamageLevel;
            powerUpShieldLevel = variables.powerUpShieldLevel;
            powerUpUltiLevel = variables.powerUpUltiLevel;
            powerUpSpeedLevel = variables.powerUpSpeedLevel;

            bonusScoreBoosterInt = variables.bonusScoreBoosterInt;
            bonusCoinBoosterInt = variables.bonusCoinBoosterInt;
            bonusHeadStartInt = variables.bonusHeadStartInt;
            playerPicture = variables.playerPicture;
            dailyReward = variables.dailyReward;
            coinsCollected = variables.coinsCollected;
            bestDistance = variables.bestDistance;
            pvpDuel = variables.pvpDuel;
            pvpEarnings = variables.pvpEarnings;
            minionsKilled = variables.minionsKilled;
            playersKilled = variables.playersKilled;
            achFinishedCampaign = variables.achFinishedCampaign;
            achKill500minions = variables.achKill500minions;
            achCollect5000Coins = variables.achCollect5000Coins;
            achWind50Duels = variables.achWind50Duels;
            achWind250Duels = variables.achWind250Duels;
            achKill250Players = variables.achKill250Players;
            achEvolveAllPowerUps = variables.achEvolveAllPowerUps;
            ach3StarsFullCampaign = variables.ach3StarsFullCampaign;
            achPurchasePowerCores = variables.achPurchasePowerCores;
            achMaxUpgradeChartChamp = variables.achMaxUpgradeChartChamp;
        }
        else
        {
            // variables here is the empty object Awake created, so these values become the
            // starting balance. unlockedLevel 2 makes level 2 the first selectable mission,
            // because the level 1 slot has no button.
            variables.gold = 19990;
            variables.powercores = 5;
            level = 2;
            unlockedLevel = 2;
        }
    }

    /// <summary>
    /// Runs after Awake. It loads progress first, then clears every page, dialog and lottery flag,
    /// because static flags keep their values from earlier scenes.
    /// </summary>
    private void Start()
    {
        // Must come before anything that reads gold, stars or levels, since those come from the
        // loaded save.
        LoadVariables();

        prikaziWin = false;

        makeABet = 0;
        coins = 0;
        sakriInfo = false;
        shopping = false;
        menuMain = true;

        aboutDlg = false;
        optionsDlg = false;
        menuGameMode = false;
        menuCampaign = false;
        menuStat = false;
        menuLeaderboard = false;
        pressButton = false;
        odgovorNaInviteTimer = 0;
        
        instructionsShow = false;
        shopping = false;

        odgovorNaInvite = false;
        dlgInvite = false;
        betInvite = false;
        invitingPlayer = false;
        invitedPlayer = false;

        dlgInvite = false;
        prihvacenInvite = false;
        promenjenStatus = false;
        pritisnutoDugme = false;

        ukljuciBlagoSad = false;
        shopGo = false;

        snimiMedalju = false;
        pritisnuoPauzu = false;
        pritisnutaStat = 0;
        ponoviBlagoDrugiput = false;
        treasureOn = false;

        // The mission caption shows the prompt until a level is selected.
        ispisiRace = pocetniRaceText;

    }

    /// <summary>
    /// Zeroes the progress statics plus variables.gold and variables.powercores, and arms the daily
    /// reward check again. It does not save. StarsInCampaign and the other fields of variables keep
    /// their values until SaveVariables copies these statics over them.
    /// </summary>
    public static void ResetDataMM()
    {
        MainMenu.coins = 0;
        variables.gold = 0;
        variables.powercores = 0;
        level = 0;
        unlockedLevel = 0;
        coinsCollected = 0;
        bestDistance = 0;
        pvpDuel = 0;
        pvpEarnings = 0;

        minionsKilled = 0;
        playersKilled = 0;

        // Picture 10 is the default avatar, the same index the finished-campaign medal uses.
        playerPicture = 10;
        onlineStatus = 1;
        lastVisit = "000000";

        dailyReward = 0;

        achFinishedCampaign = false;
        achKill500minions = false;
        achCollect5000Coins = false;
        achWind50Duels = false;
        achWind250Duels = false;
        achKill250Players = false;
        achEvolveAllPowerUps = false;
        ach3StarsFullCampaign = false;
        achPurchasePowerCores = false;
        achMaxUpgradeChartChamp = false;

        prosecniUpgrade = 10;
        maksimalanUpgrade = 30;

        bonusScoreBoosterInt = 0;
        bonusCoinBoosterInt = 0;
        bonusHeadStartInt = 0;

        bonusScoreBooster = false;
        bonusScoreBooster3 = false;
        bonusCoinBooster = false;
        bonusCoinBooster3 = false;
        bonusHeadStart = false;
        bonusHeadStart500 = false;

        powerUpPackOfCoinsLevel = 0;
        powerUpCoinMagnetLevel = 0;
        powerUpDamageLevel = 0;
        powerUpShieldLevel = 0;
        powerUpUltiLevel = 0;
        powerUpSpeedLevel = 0;

        proveraRewardsaNaPaljenu = true;

        // onlineStatus was set to 1 above; this later assignment wins, so it ends at 0.
        onlineStatus = 0;
        loggedInFlag = false;
}

    /// <summary>
    /// Runs before Start, so variables exists before LoadVariables uses it and the environment
    /// switch is in place before any BinaryFormatter is created.
    /// </summary>
    private void Awake()
    {
        // Sets Mono's MONO_REFLECTION_SERIALIZER switch, which makes Mono's BinaryFormatter work
        // through reflection. It has to be set before the first serializer is built in
        // LoadVariables.
        Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");

        variables = new Variables();

        proveraRewardsaNaPaljenu = true;
    }

    /// <summary>
    /// Resolves one lottery draw; Invoke calls it 2.2 seconds after 'try luck' is pressed. It rolls
    /// a number, applies the single prize whose range holds it, sets winText and winTexture for the
    /// OK dialog, and saves. Ranges: 0 to 5 each give one power-up level; 6-14 give 1500 gold,
    /// 15-24 7500, 25-49 2000 and 50-54 10000. Boosters take 55-74 and power cores take 75 and
    /// above.
    /// </summary>
    private void PrikaziWin()
    {
        prikaziWin = true;


        // Random.Range with float bounds can return 100f itself, which casts to 100 and lands in
        // the last range. Otherwise truncation gives 0 to 99; for example, 37.8 becomes 37, a 2000
        // gold prize.
        randomWin = (int) UnityEngine.Random.Range(0f, 100f);

        // Each upgrade prize still shows its caption when the level is already 4; the level then
        // stays at 4.
        if (randomWin == 0)
        {
            winText = "Magnet Boost Upgrade";
            if (MainMenu.powerUpCoinMagnetLevel < 4)
            {
                MainMenu.powerUpCoinMagnetLevel++;
            }

            winTexture = winTxts[9];
        }

        if (randomWin == 1)
        {
            winText = "Speed Boost Upgrade";
            if (MainMenu.powerUpSpeedLevel < 4)
            {
                MainMenu.powerUpSpeedLevel++;
            }

            winTexture = winTxts[10];
        }

        if (randomWin == 2)
        {
            winText = "Damage Boost Upgrade";
            if (MainMenu.powerUpDamageLevel < 4)
            {
                MainMenu.powerUpDamageLevel++;
            }

            winTexture = winTxts[7];
        }

        if (randomWin == 3)
        {
            winText = "Ultimate Boost Upgrade";
            if (MainMenu.powerUpUltiLevel < 4)
            {
                MainMenu.powerUpUltiLevel++;
            }

            winTexture = winTxts[11];
        }

        if (randomWin == 4)
        {
            winText = "Coin Boost Upgrade";
            if (MainMenu.powerUpPackOfCoinsLevel < 4)
            {
                MainMenu.powerUpPackOfCoinsLevel++;
            }

            winTexture = winTxts[6];
        }

        if (randomWin == 5)
        {
            winText = "Defense Boost Upgrade";
            if (MainMenu.powerUpShieldLevel < 4)
            {
                MainMenu.powerUpShieldLevel++;
            }
            winTexture = winTxts[8];
        }

        // The ranges do not overlap, so one branch runs per roll. For example, a roll of 24
        // matches only the 15 to 24 branch and adds 7500 gold.
        if (randomWin > 5 && randomWin < 15)
        {
            winText = "1500 gold";
            variables.gold = variables.gold + 1500;
            winTexture = winTxts[3];
        }

        if (randomWin > 14 && randomWin < 25)
        {
            winText = "7500 gold";
            variables.gold = variables.gold + 7500;
            winTexture = winTxts[4];
        }

        if (randomWin > 24 && randomWin < 50)
        {
            winText = "2000 gold";
            variables.gold = variables.gold + 2000;
            winTexture = winTxts[3];
        }

        if (randomWin > 49 && randomWin < 55)
        {
            winText = "10000 gold";
            variables.gold = variables.gold + 10000;
            winTexture = winTxts[4];
        }

        // Single boosters: 55-60 give a mission booster, 61-65 a coin booster and 66-70 a head
        // start, each added to the count that SaveVariables stores.
        if (randomWin > 54 && randomWin < 61)
        {
            winText = "Mission Booster x 1";
            MainMenu.bonusScoreBoosterInt = MainMenu.bonusScoreBoosterInt + 1;
            winTexture = winTxts[0];
        }

        if (randomWin > 60 && randomWin < 66)
        {
            winText = "Coin Booster x 1";
            MainMenu.bonusCoinBoosterInt = MainMenu.bonusCoinBoosterInt + 1;
            winTexture = winTxts[1];
        }

        if (randomWin > 65 && randomWin < 71)
        {
            winText = "HeadStart x 1";
            MainMenu.bonusHeadStartInt = MainMenu.bonusHeadStartInt + 1;
            winTexture = winTxts[2];
        }

        // Doubled boosters use one or two roll values each: 71 only, 72 only, then 73 and 74.
        if (randomWin > 70 && randomWin < 72)
        {
            winText = "Mission Booster x 2";
            MainMenu.bonusScoreBoosterInt = MainMenu.bonusScoreBoosterInt + 2;
            winTexture = winTxts[0];
        }

        if (randomWin > 71 && randomWin < 73)
        {
            winText = "Coin Booster x 2";
            MainMenu.bonusCoinBoosterInt = MainMenu.bonusCoinBoosterInt + 2;
            winTexture = winTxts[1];
        }

        if (randomWin > 72 && randomWin < 75)
        {
            winText = "HeadStart x 2";
            MainMenu.bonusHeadStartInt = MainMenu.bonusHeadStartInt + 2;
            winTexture = winTxts[2];
        }

        // Power cores: 75-80 give 10, 81-87 give 5 and 88 alone gives 50.
        if (randomWin > 74 && randomWin < 81)
        {
            winText = "10 Power Cores";
            variables.powercores = variables.powercores + 10;
            winTexture = winTxts[5];
        }

        if (randomWin > 80 && randomWin < 88)
        {
            winText = "5 Power Cores";
            variables.powercores = variables.powercores + 5;
            winTexture = winTxts[5];
        }

        if (randomWin > 87 && randomWin < 89)
        {
            winText = "50 Power Cores";
            variables.powercores = variables.powercores + 50;
            winTexture = winTxts[5];
        }

        // Also catches 100, the rare top value of the float range.
        if (randomWin > 88)
        {
            winText = "2 Power Cores";
            variables.powercores = variables.powercores + 2;
            winTexture = winTxts[5];
        }
        // Saves at once, so the prize is on disk before the player presses OK.
        SaveVariables();
    }

    /// <summary>
    /// Draws the whole menu in IMGUI on every GUI event. It scales the 960x640 layout to the
    /// screen, then draws in order: the lottery (which returns early), the main page with daily
    /// reward, options, about, shop prompt and bet dialog, then the profile screen, leaderboard,
    /// game modes, campaign, and finally the invite dialogs and chat buttons on top. Handlers only
    /// flip flags, add rewards and call SwitchScreen; server calls are left to Update.
    /// </summary>
    void OnGUI()
    {
        native_width = 960;
        native_height = 640;

        // Example: a 1920x1080 screen gives rx 2 and ry 1.6875, so a Rect at x 800 lands at 1600
        // real pixels.
        rx = Screen.width / native_width;
        ry = Screen.height / native_height;

        // Because of this matrix, every Rect below is in 960x640 units.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

        // A transparent background, so buttons show only their own textures.
        GUI.backgroundColor = new Color(0, 0, 0, 0);

        //super loterija
        if (treasureOn)
        {
            // The win dialog appears once PrikaziWin has run. Its OK button hands the view back to
            // the menu camera and plays VratiBlago.
            if (prikaziWin == true)
            {
                GUI.DrawTexture(new Rect(280, 150, 377, 343), winLotteryTxt);
                GUI.DrawTexture(new Rect(360, 150, 216, 140), winTexture);
                GUI.Label(new Rect(357, 130, 227, 343), "You won", teksticVeci);
                GUI.Label(new Rect(340, 220, 260, 343), winText, teksticVeci);

                if (GUI.Button(new Rect(420, 427, 106.5f, 90), invOKTxt))
                {
                    treasureOn = false;
                    treasCamera.enabled = false;
                    menuCamera.enabled = true;
                    treasure.GetComponent<Animation>().Play("VratiBlago");
                    ukljuciBlagoSad = false;
                    prikaziWin = false;
                    pritisnutoDugme = false;

                    // Seventh-day reward: the flag is cleared before the delayed call, so the
                    // second lottery does not lead into a third.
                    if (ponoviBlagoDrugiput == true)
                    {
                        treasCamera.enabled = false;
                        menuCamera.enabled = true;
                        treasure.GetComponent<Animation>().Play("VratiBlago");
                        ukljuciBlagoSad = false;
                        prikaziWin = false;
                        pritisnutoDugme = false;
                        ponoviBlagoDrugiput = false;

                        // The 0.1 second delay lets this close finish first. UkljuciDrugiPutBlago
                        // then sets ukljuciBlagoSad, and Update opens a fresh lottery from it.
                        Invoke("UkljuciDrugiPutBlago", 0.1f);
                    }

                }


            }
            // 'Try luck' shows until it is pressed and only while no invite is pending. The prize
            // is decided when the Invoke below fires.
            if((invitedPlayer == false) && (pritisnutoDugme == false))
            {
                
                if((GUI.Button(new Rect(330, 510, 274, 59), tryLuckTxt)))
                {
                    GetComponent<AudioSource>().PlayOneShot(cashSnd);
                    treasure.GetComponent<Animation>().Play("Take 001");
                    Invoke("PrikaziWin", 2.2f);
                    pritisnutoDugme = true;
                }
            }

            // Returning here stops the rest of the menu from drawing or reacting underneath the
            // lottery.
            return;
        }

        //main menu

        if (menuMain && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && (betInvite == false))
        {
            //uzmi iz data sad vreme i dodaj daily reward
            if (proveraRewardsaNaPaljenu == true)
            {
                // Cleared first so the check runs once, even though OnGUI runs several times per
                // frame.
                proveraRewardsaNaPaljenu = false;

                currentDate = System.DateTime.Now;

                System.DateTime oldDate;

                // lastVisit is stored with DateTime.ToString and read back with TryParse, both in
                // the current culture. If parsing fails, today is used, the difference is 0, and
                // no reward or reset happens.
                var parseSucess = DateTime.TryParse(variables.lastVisit, out oldDate);

                if(parseSucess == false)
                {
                    oldDate = System.DateTime.Now;
                }

                // Only calendar dates count, so leaving at 23:59 and coming back at 00:01 counts
                // as one day.
                System.TimeSpan duration = currentDate.Date - oldDate.Date;

                // Exactly one calendar day later, the streak advances, capped at 7, and the dialog
                // appears. Example: dailyReward 3 becomes 4, and the dialog shows
                // dailyRewardsTxt[3] and pays 2000 gold.
                if ((duration >= System.TimeSpan.FromDays(1)) && (duration < System.TimeSpan.FromDays(2)))
                {
                    dailyReward++;
                    if(dailyReward > 7)
                    {
                        dailyReward = 7;
                    }

                    prikaziDailyNagradu = true;
                }

                // Two or more days away restarts the streak at 0 with no dialog. Returning on the
                // same day changes nothing.
                if(duration >= System.TimeSpan.FromDays(2))
                {
                    dailyReward = 0;
                }
                // The visit is saved on every check, so opening the menu twice in one day grants
                // the reward only once.
                variables.lastVisit = currentDate.ToString();
                SaveVariables();
            }
            

            // The main buttons are hidden while the daily reward, the bet dialog, an incoming
            // invite or the options are shown.
            if(prikaziDailyNagradu == false)
            {
                if(betting == false)
                {
                    if(invitedPlayer == false)
                    {
                        if(optionsDlg == false)
                        {
                            //kupovina
                            if (GUI.Button(new Rect(800, 0, 133, 118), btnShop) && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false))
                            {
                                // Opens the shop at its first screen. ShopControll is given the
                                // screen number before ShowScreen runs, and then this menu is
                                // switched away.
                                shopObject.GetComponent<ShopControll>().screenNumb = 0;
                                shopObject.GetComponent<ShopControll>().ShowScreen();
                                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                                SwitchScreen(shopScreen);
                                shopGo = false;
                            }

                            if (GUI.Button(new Rect(0, 0, 133, 118), btnStart) && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false))
                            {
                                shopGo = false;
                                GetComponent<AudioSource>().PlayOneShot(zvukDrveta2);

                                // Start leads to the game mode page and marks the run as
                                // single-player.
                                menuMain = false;
                                menuGameMode = true;
                                MainMenu.multiplayerScene = false;

                            }

                            // Multiplayer opens the bet dialog with gameMode 0. The chosen bet
                            // then switches to the selection screen.
                            if (GUI.Button(new Rect(0, 130, 133, 118), MPTxt))
                            {
                                GetComponent<AudioSource>().PlayOneShot(zvukDrveta2);
                                multiplayerScene = true;
                                gameMode = 0;
                                betting = true;
                            }

                            if (GUI.Button(new Rect(0, 260, 133, 118), btnLeaderboard))
                            {
                                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                                menuMain = false;
                                menuLeaderboard = true;
                                // Clearing playerList makes Update download the leaderboard on the
                                // next frame.
                                playerList = null;
                            }

                            if (GUI.Button(new Rect(0, 390, 133, 118), btnProfile))
                            {
                                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                                menuMain = false;
                                menuStat = true;
                                isPlayer = true;
                                // Own profile: with isPlayer true and a null profile, Update
                                // uploads this player's data and downloads a profile with a null
                                // name.
                                playerProfile = null;
                            }

                            if (GUI.Button(new Rect(800, 522, 133, 118), btnOptions))
                            {
                                optionsDlg = true;
                            }
                        }
                    }
                }
            }

            //options
            if ((betting == false) && (optionsDlg == true) && (aboutDlg == false))
            {
                // Options overlay. The main page buttons are already hidden because optionsDlg is
                // true.
                GUI.DrawTexture(new Rect(283, 111, 392, 441), optPodlogaTxt);

                if ((invitedPlayer == false))
                {
                    // In each of these conditions GUI.Button is evaluated before the flags. The
                    // button is therefore always drawn, and the flags only decide whether a click
                    // does anything.
                    if (GUI.Button(new Rect(403, 424, 151, 50), optAboutTxt) && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && prikaziDailyNagradu == false)
                    {
                        GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                        aboutDlg = true;
                    }
                }
                if (invitedPlayer == false)
                {
                    // The on and off textures share one Rect, and only the one matching zvuk is
                    // drawn. A click flips zvuk, which Update turns into the music volume.
                    if (zvuk)
                    {
                        if (GUI.Button(new Rect(503, 261, 147, 47), optSndOnTxt) && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && prikaziDailyNagradu == false)
                        {
                            GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                            zvuk = false;
                        }
                    }
                }
                if (invitedPlayer == false)
                {
                    if (!zvuk)
                    {
                        if (GUI.Button(new Rect(503, 261, 147, 47), optSndOffTxt) && (invitedPlayer == false) && (odgovorNaInvite == false) && prikaziDailyNagradu == false && (dlgInvite == false))
                        {
                            GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                            zvuk = true;
                        }
                    }
                }

                if (invitedPlayer == false)
                {
                    if (!aboutDlg)
                    {

                        if (GUI.Button(new Rect(433, 474, 98, 84), backBtn) && (invitedPlayer == false) && (odgovorNaInvite == false) && prikaziDailyNagradu == false && (dlgInvite == false))
                        {
                            GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                            //sakri options dlg
                            optionsDlg = false;
                        }
                    }

                }
            }

            //about dialog

            if ((betting == false) && (aboutDlg == true))
            {
                // About replaces the options overlay because the options block requires aboutDlg
                // to be false. Back returns to options.
                GUI.DrawTexture(new Rect(283, 111, 392, 441), optAboutaTxt);

                if (invitedPlayer == false)
                {
                    if (GUI.Button(new Rect(418, 474, 98, 84), backBtn) && (invitedPlayer == false) && (odgovorNaInvite == false) && prikaziDailyNagradu == false && (dlgInvite == false))
                    {
                        GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                        //napusti about 
                        aboutDlg = false;
                    }
                }
            }

            // Shown after the player picks a bet they cannot afford. OK opens the shop the same
            // way the shop button does.
            if (shopGo)
            {
                GUI.DrawTexture(new Rect(270, 30, 332, 449), shopGoTxt);

                if (GUI.Button(new Rect(310, 260, 106.5f, 93), CancelTxt))
                {
                    shopGo = false;
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                }
                if (GUI.Button(new Rect(460, 260, 106.5f, 93), btnOKi))
                {
                    shopObject.GetComponent<ShopControll>().screenNumb = 0;
                    shopObject.GetComponent<ShopControll>().ShowScreen();
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                    SwitchScreen(shopScreen);
                    shopGo = false;
                }
            }

            //dialog za bettingIt
            if (betting)
            {
                // Bet dialog. The 0 stake always proceeds; the others proceed only if
                // variables.gold covers them, and otherwise the shop prompt replaces this dialog.
                GUI.DrawTexture(new Rect(260, 60, 411, 555), betPodglogaTxt);

                //back dugme
                if (invitedPlayer == false)
                {
                    // Back closes the bet dialog and returns to the main page.
                    if ((GUI.Button(new Rect(10, -5, 98, 84), backBtn)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                    {
                        betting = false;
                        menuMain = true;
                        GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                    }
                }

                //BET VALUE
                if (invitedPlayer == false)
                {
                    if ((GUI.Button(new Rect(335, 220, 265, 68), betBtn0)) && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && prikaziDailyNagradu == false)
                    {
                        GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                        betting = false;
                        makeABet = 0;
                        SwitchScreen(selectionScreen);
                    }
                }
                if (invitedPlayer == false)
                {
                    if ((GUI.Button(new Rect(335, 295, 265, 68), betBtn250)) && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && prikaziDailyNagradu == false)
                    {
                        // Example: with 200 gold the 250 bet fails this check, so shopGo opens and
                        // betting closes.
                        if (variables.gold >= 250)
                        {
                            GetComponent<AudioSource>().PlayOneShot(cashSnd);
                            betting = false;
                            makeABet = 250;
                            SwitchScreen(selectionScreen);
                            shopGo = false;
                        }
                        else
                        {
                            shopGo = true;
                            betting = false;
                        }
                    }
                }
                if (invitedPlayer == false)
                {
                    if (GUI.Button(new Rect(335, 370, 265, 68), betBtn500) && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && prikaziDailyNagradu == false)
                    {
                        if (variables.gold >= 500)
                        {
                            GetComponent<AudioSource>().PlayOneShot(cashSnd);
                            betting = false;
                            makeABet = 500;
                            SwitchScreen(selectionScreen);
                            shopGo = false;
                        }
                        else
                        {
                            shopGo = true;
                            betting = false;
                        }
                    }
                }
                if (invitedPlayer == false)
                {
                    if (GUI.Button(new Rect(335, 445, 265, 68), betBtn1000) && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && prikaziDailyNagradu == false)
                    {
                        if (variables.gold >= 1000)
                        {
                            GetComponent<AudioSource>().PlayOneShot(cashSnd);
                            betting = false;
                            makeABet = 1000;
                            SwitchScreen(selectionScreen);
                            shopGo = false;
                        }
                        else
                        {
                            shopGo = true;
                            betting = false;
                        }
                    }
                }
                if (invitedPlayer == false)
                {
                    if (GUI.Button(new Rect(335, 520, 265, 68), betBtn2500) && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && prikaziDailyNagradu == false)
                    {
                        if (variables.gold >= 2500)
                        {
                            GetComponent<AudioSource>().PlayOneShot(cashSnd);
                            betting = false;
                            makeABet = 2500;
                            SwitchScreen(selectionScreen);
                            shopGo = false;
                        }
                        else
                        {
                            shopGo = true;
                            betting = false;
                        }
                    }
                }

            }

            // Daily reward dialog, indexed by dailyReward - 1.
            if (prikaziDailyNagradu == true)
            {
                // Guards the texture index below against 0.
                if(dailyReward < 1)
                {
                    dailyReward = 1;
                }

                GUI.DrawTexture(new Rect(310, 140, 350, 310), dailyRewardsTxt[dailyReward - 1]);

                if(GUI.Button(new Rect(330, 390, 306, 60), rewardBytton))
                {
                    GetComponent<AudioSource>().PlayOneShot(cashSnd);
                    prikaziDailyNagradu = false;

                    // Rewards by day: 100, 500, 1000 and 2000 gold; then 2000 gold with 5 cores;
                    // then 2000 with 10 cores. Day 7 gives two lottery draws instead. Each reward
                    // is added to variables and saved below.
                    if (dailyReward == 1)
                    {
                        variables.gold = variables.gold + 100;
                        variables.powercores = variables.powercores + 0;

                    }

                    if (dailyReward == 2)
                    {
                        variables.gold = variables.gold + 500;
                        variables.powercores = variables.powercores + 0;

                    }

                    if (dailyReward == 3)
                    {
                        variables.gold = variables.gold + 1000;
                        variables.powercores = variables.powercores + 0;

                    }

                    if (dailyReward == 4)
                    {
                        variables.gold = variables.gold + 2000;
                        variables.powercores = variables.powercores + 0;

                    }

                    if (dailyReward == 5)
                    {
                        variables.gold = variables.gold + 2000;
                        variables.powercores = variables.powercores + 5;

                    }

                    if (dailyReward == 6)
                    {
                        variables.gold = variables.gold + 2000;
                        variables.powercores = variables.powercores + 10;

                    }

                    if (dailyReward == 7)
                    {
                        // Update opens the lottery on the next frame, and ponoviBlagoDrugiput
                        // makes its OK start a second one.
                        ukljuciBlagoSad = true;
                        ponoviBlagoDrugiput = true;
                    }
                    // Saves after any day's reward, including day 7, whose prizes PrikaziWin also
                    // saves.
                    SaveVariables();
                }
            }
        }

        //stat of others
        if ((menuStat && playerProfile != null) && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && (betInvite == false))
        {
            //back dugme
            if (invitedPlayer == false)
            {
                // Back saves, so an avatar picked on this screen reaches disk.
                if ((GUI.Button(new Rect(870, -5, 98, 84), backBtn)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    dlgInvite = false;
                    menuMain = true;
                    menuStat = false;
                    SaveVariables();
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                }
            }

            GUI.DrawTexture(new Rect(0, 0, 900, 133), playerProfileTxt);

            GUI.DrawTexture(new Rect(0, 0, native_width, native_height), playerProfilePodloga);

            if (invitedPlayer == false)
            {
                // Both branches draw the same avatar button, and its click is ignored.
                // playerProfile.playerPicture indexes achievmentsTxt, so it must fall within that
                // array.
                if (isPlayer)
                {
                    GUI.Button(new Rect(90, 170, 111, 110), achievmentsTxt[playerProfile.playerPicture]);
                }
                else
                {
                    GUI.Button(new Rect(90, 170, 111, 110), achievmentsTxt[playerProfile.playerPicture]);

                }
            }


            // The background goes back to opaque for the scroll view. Each row then sets it
            // transparent for its icon and opaque again for its text.
            GUI.backgroundColor = new Color(255, 255, 255, 255);

            // The achievement list scrolls inside a 370x370 view over 1720 units of content. Rows
            // are 161.7 apart (231 * 0.7), so the tenth row starts at 1465.3.
            scrollPosition = GUI.BeginScrollView(new Rect(500, 210, 370, 370), scrollPosition, new Rect(0, 0, 220, 1720));

            // Own profile: unlocked icons are buttons that set the avatar both on playerProfile
            // and in the saved playerPicture. The else branch draws the same rows for another
            // player.
            if (isPlayer == true)
            {
                // Row order: campaign, 500 minions, coins, 50 duels, power cores, max upgrade, 250
                // duels, 250 players, 3-star campaign, evolve all.
                for (int i = 0; i < 10; i++)
                {
                    GUI.backgroundColor = new Color(0, 0, 0, 0);
                    if (i == 0)
                    {
                        if(invitedPlayer == false)
                        {
                            if (playerProfile.achFinishedCampaign == false)
                            {
                                // A locked achievement is drawn as a button with
                                // achievmentsTxt[0], and its click does nothing.
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                // The campaign row shows and sets picture 10 instead of its row
                                // index 0, because index 0 is the locked icon.
                                if ((GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[10])))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        // Sets both the shown profile and the static that Back
                                        // saves.
                                        playerProfile.playerPicture = 10;
                                        playerPicture = 10;
                                    }
                                }
                            }
                            // Medal tiers per row: 0 for rows 0, 1 and 4; 1 for rows 2, 3 and 5; 2
                            // for rows 6 to 9.
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[0]);
                        }
                       
                    }

                    if (i == 1)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achKill500minions == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerProfile.playerPicture = i;
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[0]);
                        }
                            
                    }

                    if (i == 2)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achCollect5000Coins == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerProfile.playerPicture = i;
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[1]);
                        }
                            
                    }

                    if (i == 3)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achWind50Duels == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerProfile.playerPicture = i;
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[1]);
                        }
                            
                    }

                    if (i == 4)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achPurchasePowerCores == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerProfile.playerPicture = i;
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[0]);
                        }
                            
                    }

                    if (i == 5)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achMaxUpgradeChartChamp == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerProfile.playerPicture = i;
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[1]);
                        }
                            
                    }

                    if (i == 6)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achWind250Duels == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerProfile.playerPicture = i;
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[2]);
                        }
                            
                    }

                    if (i == 7)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achKill250Players == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerProfile.playerPicture = i;
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[2]);
                        }
                            
                    }

                    if (i == 8)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.ach3StarsFullCampaign == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerProfile.playerPicture = i;
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[2]);
                        }
                            
                    }

                    if (i == 9)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achEvolveAllPowerUps == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerProfile.playerPicture = i;
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[2]);
                        }
                            
                    }
                    GUI.backgroundColor = new Color(255, 255, 255, 255);

                    // Caption for row i, so achievmentsText needs ten entries.
                    GUI.Label(new Rect(130, 35 + i * 231 * 0.7f, 220, 80), achievmentsText[i], tekstic2);


                    // Progress bars: the clip group is value / target * 211 wide and holds a
                    // 211-wide full bar. The visible part grows with progress and stops at the
                    // full bar. Example: 250 minions against 500 shows 105.5 of 211.
                    if (i == 1)
                    {
                        if (invitedPlayer == false)
                        {
                            GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                            GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, playerProfile.minionsKilled / 500f * 211f, 20));
                            GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                            GUI.EndGroup();
                        }

                    }

                    if (i == 2)
                    {

                        if (invitedPlayer == false)
                        {
                            GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                            // The coin bar's target is 20000, so 5000 coins fills a quarter of it.
                            GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, playerProfile.coinsCollected / 20000f * 211f, 20));
                            GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                            GUI.EndGroup();
                        }
                    }

                    if (i == 3)
                    {
                        if (invitedPlayer == false)
                        {
                            GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                            // Rows 3 and 6 both read pvpDuel, against targets of 50 and 250.
                            GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, playerProfile.pvpDuel / 50f * 211f, 20));
                            GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                            GUI.EndGroup();
                        }
                    }

                    if (i == 6)
                    {
                        if (invitedPlayer == false)
                        {
                            GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                            GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, playerProfile.pvpDuel / 250f * 211f, 20));
                            GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                            GUI.EndGroup();
                        }
                    }

                    if (i == 7)
                    {
                        if (invitedPlayer == false)
                        {
                            GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                            GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, playerProfile.playersKilled / 250f * 211f, 20));
                            GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                            GUI.EndGroup();
                        }
                    }

                    if (i == 9)
                    {
                        if (invitedPlayer == false)
                        {
                            GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                            // The sum of five power-up levels over 16, the same total Update uses
                            // for the evolve-all award. Speed is not counted.
                            GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, (playerProfile.powerUpPackOfCoinsLevel + playerProfile.powerUpCoinMagnetLevel
                                + playerProfile.powerUpDamageLevel + playerProfile.powerUpShieldLevel + playerProfile.powerUpUltiLevel) / 16f * 211f, 20));
                            GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                            GUI.EndGroup();
                        }

                    }


                }
            }
            else
            {
                // Another player's profile: the rows match the own-profile branch, but isPlayer is
                // false here. The avatar handlers' isPlayer test therefore fails, and clicks
                // change nothing.
                for (int i = 0; i < 10; i++)
                {
                    GUI.backgroundColor = new Color(0, 0, 0, 0);
                    if (i == 0)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achFinishedCampaign == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if ((GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0])))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerPicture = i;
                                    }
                                }

                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[0]);
                        }
                            
                    }

                    if (i == 1)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achKill500minions == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[0]);
                        }
                            
                    }

                    if (i == 2)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achCollect5000Coins == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[1]);
                        }
                            
                    }

                    if (i == 3)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achWind50Duels == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[1]);
                        }
                            
                    }

                    if (i == 4)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achPurchasePowerCores == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[0]);
                        }
                            
                    }

                    if (i == 5)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achMaxUpgradeChartChamp == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[1]);
                        }
                            
                    }

                    if (i == 6)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achWind250Duels == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[2]);
                        }
                            
                    }

                    if (i == 7)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achKill250Players == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((dlgInvite == false) && (isPlayer == true))
                                    {
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[2]);
                        }
                            
                    }

                    if (i == 8)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.ach3StarsFullCampaign == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((isPlayer == true) && (dlgInvite == false))
                                    {
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[2]);
                        }
                            
                    }

                    if (i == 9)
                    {
                        if (invitedPlayer == false)
                        {
                            if (playerProfile.achEvolveAllPowerUps == false)
                            {
                                GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[0]);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(0, 10 + i * 231 * 0.7f, 111, 110), achievmentsTxt[i]))
                                {
                                    if ((isPlayer == true) && (dlgInvite == false))
                                    {
                                        playerPicture = i;
                                    }
                                }
                            }
                            GUI.DrawTexture(new Rect(125, 77 + i * 231 * 0.7f, 177, 38), medalsTxt[2]);
                        }
                            
                    }

                    GUI.backgroundColor = new Color(255, 255, 255, 255);

                    GUI.Label(new Rect(130, 35 + i * 231 * 0.7f, 220, 80), achievmentsText[i], tekstic2);

                    // In this branch the bars are drawn whether or not an invite is pending.
                    if (i == 1)
                    {
                        GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                        GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, playerProfile.minionsKilled / 500f * 211, 20));
                        GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                        GUI.EndGroup();
                    }

                    if (i == 2)
                    {
                        GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                        GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, playerProfile.coinsCollected / 20000f * 211, 20));
                        GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                        GUI.EndGroup();
                    }

                    if (i == 3)
                    {
                        GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                        GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, playerProfile.pvpDuel / 50f * 211, 20));
                        GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                        GUI.EndGroup();
                    }

                    if (i == 6)
                    {
                        GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                        GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, playerProfile.pvpDuel / 250f * 211, 20));
                        GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                        GUI.EndGroup();
                    }

                    if (i == 7)
                    {
                        GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                        GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, playerProfile.playersKilled / 250f * 211, 20));
                        GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                        GUI.EndGroup();
                    }

                    if (i == 9)
                    {
                        GUI.DrawTexture(new Rect(120, 5 + i * 231 * 0.7f, 211, 20), achievmentsBarEmpty);
                        // This branch divides the power-up sum by 20, while the own-profile bar
                        // divides by 16. For example, a sum of 10 shows 105.5 of 211 here.
                        GUI.BeginGroup(new Rect(120, 5 + i * 231 * 0.7f, (playerProfile.powerUpPackOfCoinsLevel +
                            playerProfile.powerUpCoinMagnetLevel +
                            playerProfile.powerUpDamageLevel +
                            playerProfile.powerUpShieldLevel +
                            playerProfile.powerUpUltiLevel) / 20f * 211, 20));
                        GUI.Box(new Rect(0, 0, 211, 20), achievmentsBarFull, stil);
                        GUI.EndGroup();
                    }


                }
            }
            // Closes the scroll view opened above for both branches.
            GUI.EndScrollView();

            GUI.backgroundColor = new Color(0, 0, 0, 0);

            // The name, status and stat lines below are drawn for both own and other profiles.
            GUI.Label(new Rect(225, 130, 220, 80), "Name: " + playerProfile.username, tekstic1);

            // onlineStatus 0, 1 and 2 show Offline, Online and In battle; any other value shows no
            // status.
            if (playerProfile.onlineStatus == 0)
            {
                GUI.Label(new Rect(245, 180, 220, 80), "Offline", tekstic2);
            }

            if (playerProfile.onlineStatus == 1)
            {
                GUI.Label(new Rect(245, 180, 220, 80), "Online", tekstic2);
            }

            if (playerProfile.onlineStatus == 2)
            {
                GUI.Label(new Rect(245, 180, 220, 80), "In battle", tekstic2);
            }

            // rank and username come from the downloaded profile; MojProfil does not fill them.
            GUI.Label(new Rect(130, 290, 322, 80), "Rank: " + playerProfile.rank.ToString(), tekstic2);

            GUI.Label(new Rect(130, 305, 322, 80), "Coins Collected: " + playerProfile.coinsCollected.ToString(), tekstic2);
            GUI.Label(new Rect(130, 320, 322, 80), "Best Distance: " + playerProfile.bestDistance.ToString(), tekstic2);

            GUI.Label(new Rect(130, 335, 322, 80), "PvP Duel Winnings: " + playerProfile.pvpDuel.ToString(), tekstic2);
            GUI.Label(new Rect(130, 350, 322, 80), "PvP Earnings: " + playerProfile.pvpEarnings.ToString(), tekstic2);
            GUI.Label(new Rect(130, 365, 322, 80), "Unlocked Level: " + playerProfile.unlockedLevel.ToString(), tekstic2);

            GUI.Label(new Rect(130, 380, 322, 80), "Minions Killed: " + playerProfile.minionsKilled.ToString(), tekstic2);
            GUI.Label(new Rect(130, 395, 322, 80), "Players Killed: " + playerProfile.playersKilled.ToString(), tekstic2);

            GUI.Label(new Rect(130, 425, 322, 80), "Bonus Score Booster: " + playerProfile.bonusScoreBoosterInt.ToString(), tekstic2);
            GUI.Label(new Rect(130, 440, 322, 80), "Bonus Coin Booster: " + playerProfile.bonusCoinBoosterInt.ToString(), tekstic2);
            GUI.Label(new Rect(130, 455, 322, 80), "Bonus Head Start: " + playerProfile.bonusHeadStartInt.ToString(), tekstic2);

            GUI.Label(new Rect(130, 485, 322, 80), "Power Up Packs of Coins: " + playerProfile.powerUpPackOfCoinsLevel.ToString(), tekstic2);
            GUI.Label(new Rect(130, 500, 322, 80), "Power Up Coin Magnet: " + playerProfile.powerUpCoinMagnetLevel.ToString(), tekstic2);
            GUI.Label(new Rect(130, 515, 322, 80), "Power Up Damage: " + playerProfile.powerUpDamageLevel.ToString(), tekstic2);
            GUI.Label(new Rect(130, 530, 322, 80), "Power Up Shield: " + playerProfile.powerUpShieldLevel.ToString(), tekstic2);
            GUI.Label(new Rect(130, 545, 322, 80), "Power Up Ulti: " + playerProfile.powerUpUltiLevel.ToString(), tekstic2);

            // Duel is offered only for another player who is online. It opens the confirm dialog
            // with that player's name.
            if (invitedPlayer == false)
            {
                if (isPlayer == false)
                {
                    if (playerProfile.onlineStatus == 1)
                    {                        

                        if ((GUI.Button(new Rect(255, 210, 139, 87), duelTxt)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                        {
                            dlgInvite = true;
                            playerToInviteName = playerProfile.username;
                        }
                    }
                }
            }
                
        }

        //Leaderbaord
        if (menuLeaderboard && (playerProfile == null))
        {
            // While the profile is still null, the leaderboard draws only its background. The full
            // page appears once Update's download sets the profile.
            GUI.DrawTexture(new Rect(0, 0, native_width, native_height), bckLeadTexture);
        }
        // Full leaderboard page, drawn only with no dialog open and a loaded profile, because the
        // rows compare against playerProfile.username.
        if (menuLeaderboard && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && (betInvite == false) && (playerProfile != null))
        {
            GUI.DrawTexture(new Rect(0, 0, native_width, native_height), bckLeadTexture);

            //back dugme
            if (invitedPlayer == false)
            {
                if ((GUI.Button(new Rect(870, -5, 98, 84), backBtn)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    menuMain = true;
                    menuLeaderboard = false;
                    dlgInvite = false;
                    betInvite = false;
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                }
            }
            GUI.DrawTexture(new Rect(0, 0, 900, 133), leadPozadinaTxt);




            GUI.DrawTexture(new Rect(160, 74, 224, 55), leadSearchtxt);
            // TextField returns the edited string on each pass; 10 is the maximum length.
            search4Player = GUI.TextField(new Rect(190, 89, 150, 55), search4Player, 10, tekstic3);

            if ((invitedPlayer == false))
            {
                // The search button only plays a sound and scrolls to the top. search4Player is
                // not sent anywhere in this class.
                if ((GUI.Button(new Rect(339, 74, 35, 55), " ")) && (invitedPlayer == false) && (odgovorNaInvite == false)
                && (dlgInvite == false))
                {
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                    scrollPosition = new Vector2(0, 0);
                }
            }

            

            // Each tab draws its highlighted texture while it is the active pritisnutaStat. A
            // click sets the tab and clears playerList, so Update downloads that stat's list on
            // the next frame.
            if (pritisnutaStat != 0)
            {
                if ((invitedPlayer == false))
                {
                    if ((GUI.Button(new Rect(404, 74, 116, 51), leadCoinCollectedBtn)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                        && (dlgInvite == false))
                    {
                        playerList = null;

                        pritisnutaStat = 0;
                    }
                }
            }
            else
            {
                if ((invitedPlayer == false))
                {
                    if ((GUI.Button(new Rect(404, 74, 116, 51), coinsColl1)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                        && (dlgInvite == false))
                    {
                        playerList = null;
                        pritisnutaStat = 0;
                    }
                }
            }
                
            


            if (pritisnutaStat != 1)
            {
                if(invitedPlayer == false)
                {
                    if ((GUI.Button(new Rect(510, 71, 116, 52), leadBestDistanceTxt)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                    && (dlgInvite == false))
                    {
                        playerList = null;
                        pritisnutaStat = 1;
                    }
                }

            }
            else
            {
                if (invitedPlayer == false)
                {
                    if ((GUI.Button(new Rect(510, 71, 116, 52), bestDist1)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                    && (dlgInvite == false))
                    {
                        playerList = null;
                        pritisnutaStat = 1;
                    }
                }
                    
            }
                

            if (pritisnutaStat != 2)
            {
                if(invitedPlayer == false)
                {
                    if ((GUI.Button(new Rect(617, 71, 119, 55), leadPvpDuel)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                    && (dlgInvite == false))
                    {
                        playerList = null;
                        pritisnutaStat = 2;
                    }
                }

            }
            else
            {
                if (invitedPlayer == false)
                {
                    if ((GUI.Button(new Rect(617, 71, 119, 55), pvpDuel1)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                    && (dlgInvite == false))
                    {
                        playerList = null;
                        pritisnutaStat = 2;
                    }
                }
                    
            }
                

            if (pritisnutaStat != 3)
            {
                if(invitedPlayer == false)
                {
                    if ((GUI.Button(new Rect(727, 71, 117, 54), leadPvpComp)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                    && (dlgInvite == false))
                    {
                        playerList = null;
                        pritisnutaStat = 3;
                    }
                }


            }
            else
            {
                if (invitedPlayer == false)
                {
                    if ((GUI.Button(new Rect(727, 71, 117, 54), pvpEarnings1)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                    && (dlgInvite == false))
                    {
                        playerList = null;
                        pritisnutaStat = 3;
                    }
                }


            }


            GUI.backgroundColor = new Color(255, 255, 255, 255);
            // The 3000 units of content hold about 52 rows at 57 units each.
            scrollPosition = GUI.BeginScrollView(new Rect(20, 120, 920, 510), scrollPosition, new Rect(0, 0, 220, 3000));

            // While playerList is null the view stays empty, until Update stores the downloaded
            // list.
            if (playerList != null)
            {
                // Rows 0 to 2 get the lead1 to lead3 backgrounds and later rows get leadNorm.
                // Clicking any row opens that player's profile.
                for (int i = 0; i < playerList.Count; i++)
                {
                    GUI.backgroundColor = new Color(0, 0, 0, 0);
                    if (i == 0)
                    {
                        if ((invitedPlayer == false))
                        {
                            if ((GUI.Button(new Rect(20, (-7) + i * 57, 864, 55), lead1)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                            && (dlgInvite == false))
                            {
                                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                                //napusti menuLeaderboard 
                                isPlayer = false;
                                // Remembers the row, so Update can read playerList[i].username for
                                // the download that a null playerProfile triggers.
                                pritisnutDrugiPlejer = i;
                                menuStat = true;
                                menuLeaderboard = false;
                                playerProfile = null;
                            }
                        }


                    }


                    if (i == 1)
                    {
                        if ((invitedPlayer == false))
                        {
                            if ((GUI.Button(new Rect(20, (-7) + i * 57, 864, 55), lead2)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                            && (dlgInvite == false))
                            {
                                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                                //napusti menuLeaderboard 
                                isPlayer = false;
                                pritisnutDrugiPlejer = i;
                                menuStat = true;
                                menuLeaderboard = false;
                                playerProfile = null;
                            }
                        }
                    }


                    if (i == 2)
                    {
                        if ((invitedPlayer == false))
                        {
                            if ((GUI.Button(new Rect(20, (-7) + i * 57, 864, 55), lead3)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                            && (dlgInvite == false))
                            {
                                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                                //napusti menuLeaderboard 
                                isPlayer = false;
                                pritisnutDrugiPlejer = i;
                                menuStat = true;
                                menuLeaderboard = false;
                                playerProfile = null;
                            }
                        }
                    }


                    if (i > 2)
                    {
                        if ((invitedPlayer == false))
                        {
                            if ((GUI.Button(new Rect(20, (-7) + i * 57, 864, 55), leadNorm)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                            && (dlgInvite == false))
                            {
                                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                                //napusti menuLeaderboard 
                                isPlayer = false;
                                pritisnutDrugiPlejer = i;
                                menuStat = true;
                                menuLeaderboard = false;
                                playerProfile = null;
                            }
                        }
                    }

                    // After a row click playerProfile is null, and the code below reads it, so the
                    // loop stops for this pass.
                    if (playerProfile == null)
                    {
                        break;
                    }

                    // Logs both usernames for every row on every GUI pass.
                    print("iz niza: " + playerList[i].username);
                    print("profil: " + playerProfile.username);

                    // The player's own row is drawn again with leadNorm and, when that button is
                    // not clicked, with plejerPodloga on top.
                    if (playerList[i].username == playerProfile.username)
                    {
                        if ((invitedPlayer == false))
                        {
                            if ((GUI.Button(new Rect(20, (-7) + i * 57, 864, 55), leadNorm)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                            && (dlgInvite == false))
                            {
                                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                                //napusti menuLeaderboard 
                                isPlayer = false;
                                pritisnutDrugiPlejer = i;
                                menuStat = true;
                                menuLeaderboard = false;
                                playerProfile = null;
                            }

                            else if ((GUI.Button(new Rect(20, (-7) + i * 57, 864, 55), plejerPodloga)) && (invitedPlayer == false) && (odgovorNaInvite == false)
                            && (dlgInvite == false))
                            {
                                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                                //napusti menuLeaderboard 
                                isPlayer = false;
                                pritisnutDrugiPlejer = i;
                                menuStat = true;
                                menuLeaderboard = false;
                                playerProfile = null;
                            }
                        }
                    }

                    // Rank 0 shows as NA, and names longer than 10 characters are cut to their
                    // first 10.
                    GUI.Label(new Rect(95, (i * 57) + 7, 864, 55), playerList[i].rank.ToString() == "0" ? "NA" : playerList[i].rank.ToString(), tekstic3);
                    GUI.Label(new Rect(220, (i * 57) + 7, 864, 55), playerList[i].username.Length > 10 ? playerList[i].username.Substring(0, 10) : playerList[i].username, tekstic3);
                    // playerPicture from the server indexes achievmentsTxt directly.
                    GUI.Button(new Rect(155, (i * 57) - 7, 55, 55), achievmentsTxt[playerList[i].playerPicture]);
                    GUI.Label(new Rect(400, (i * 57) + 7, 864, 55), playerList[i].coinsCollected.ToString(), tekstic3);
                    GUI.Label(new Rect(520, (i * 57) + 7, 864, 55), playerList[i].bestDistance.ToString(), tekstic3);
                    GUI.Label(new Rect(645, (i * 57) + 7, 864, 55), playerList[i].pvpDuel.ToString(), tekstic3);
                    GUI.Label(new Rect(745, (i * 57) + 7, 864, 55), playerList[i].pvpEarnings.ToString(), tekstic3);

                    GUI.backgroundColor = new Color(255, 255, 255, 255);
                }

            }

            GUI.EndScrollView();
            GUI.backgroundColor = new Color(0, 0, 0, 0);
        }

        // Invoke is queued on every pass while shopping holds. Each UcitajShop that runs calls
        // SwitchScreen, which clears shopping.
        if (shopping)
        {
            Invoke("UcitajShop", 0.75f);
        }

        //game mode buttoni
        if (menuGameMode && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && (betInvite == false))
        {
            // Game mode page: campaign opens the level picker, and the other two buttons set
            // gameMode 2 or 3 and go straight to the selection screen.
            if ((invitedPlayer == false))
            {
                if ((GUI.Button(new Rect(10, 19, 98, 84), backBtn)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    menuMain = true;
                    menuGameMode = false;
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                }
            }

            if ((invitedPlayer == false))
            {
                if (GUI.Button(new Rect(180, 280, 599, 97), campaignBtn) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    menuCampaign = true;
                    instructionsShow = false;
                    menuGameMode = false;
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                }
            }
            if ((invitedPlayer == false))
            {
                if (GUI.Button(new Rect(180, 400, 599, 97), freeWithBotsBtn) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);

                    gameMode = 2;
                    SwitchScreen(selectionScreen);
                }
                // This condition leaves out invitedPlayer, but the enclosing block already
                // requires it to be false.
                if (GUI.Button(new Rect(180, 520, 599, 97), freeWithObstaclesBtn) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);

                    gameMode = 3;
                    SwitchScreen(selectionScreen);
                }
            }
             
        }

        //campaign
        if (menuCampaign && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false) && (betInvite == false))
        {
            // Campaign page: five level slots per page, the page arrows, choose, the mission
            // caption, and the instructions panel.
            GUI.DrawTexture(new Rect(280, 120, 399, 61), CampaignTxt);
            if ((invitedPlayer == false))
            {
                if ((GUI.Button(new Rect(10, 19, 98, 84), backBtn)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    menuCampaign = false;
                    menuGameMode = true;
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                }
            }
            //strelice
            if ((invitedPlayer == false))
            {
                // The arrows move between pages 1 and 4 and stop at either end.
                if ((GUI.Button(new Rect(-20, 350, 138, 167), leftBtn)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    if (cetvrtinaLevela > 1)
                    {
                        cetvrtinaLevela = cetvrtinaLevela - 1;
                    }
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                }
            }
                
            if ((invitedPlayer == false))
            {
                if ((GUI.Button(new Rect(833, 350, 138, 167), rightBtn)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    if (cetvrtinaLevela < 4)
                    {
                        cetvrtinaLevela = cetvrtinaLevela + 1;

                    }
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                }
            }
                
            //choose button
            if ((invitedPlayer == false))
            {
                if (instructionsShow == false)
                {
                    // Choose opens the instructions only when the selected level is above 1.
                    if ((GUI.Button(new Rect(397, 520, 197, 135), chooseBtn)) && (dlgInvite == false) && (invitedPlayer == false) && (odgovorNaInvite == false))
                    {
                        GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                        if (selektovanMeni > 1)
                        {
                            instructionsShow = true;
                        }
                    }
                }
            }
                                      
            // Slot 1 on page p is level 5p - 4: 1, 6, 11 or 16. Each slot's icon is picked by
            // level number just before it is drawn; for example, level 11 uses ico_survive.
            if (cetvrtinaLevela * 5 + 1 - 5 == 1)
            {
                tekstura = tutorialTxt;
            }
            if (cetvrtinaLevela * 5 + 1 - 5 == 6)
                tekstura = ico_time;
            if (cetvrtinaLevela * 5 + 1 - 5 == 11)
                tekstura = ico_survive;
            if (cetvrtinaLevela * 5 + 1 - 5 == 16)
                tekstura = ico_minion;
            

            // Level 1 has no red or green background. Other levels are red when above
            // unlockedLevel.
            if (cetvrtinaLevela * 5 + 1 - 5 > 1)
            {
                if (cetvrtinaLevela * 5 + 1 - 5 > unlockedLevel) GUI.DrawTexture(new Rect(153, 340, 132, 169), camp_red);
                else
                    GUI.DrawTexture(new Rect(153, 340, 132, 169), camp_green);
            }
            if (invitedPlayer == false)
            {
                // Level 1 is drawn as a plain texture, so it cannot be selected here.
                if ((cetvrtinaLevela * 5 + 1 - 5 == 1))
                {
                    GUI.DrawTexture(new Rect(148, 340, 132, 169), tekstura);
                }
                else if ((GUI.Button(new Rect(148, 340, 132, 169), tekstura)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    pressButton = true;
                    // A locked slot still sets pressButton but leaves selektovanMeni unchanged.
                    if (cetvrtinaLevela * 5 + 1 - 5 <= unlockedLevel)
                    {
                        GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                        // 0 + 5p - 4 equals this slot's level number; on page 2 it gives 6.
                        selektovanMeni = 0 + (5 * (cetvrtinaLevela)) - 4;
                    }
                }
            }
            


            // Lock badge drawn over a slot whose level is above unlockedLevel.
            if (cetvrtinaLevela * 5 + 1 - 5 > unlockedLevel) GUI.DrawTexture(new Rect(238, 460, 48, 59), lockTxt);

            // Two-digit numbers start 15 units further left so they stay centred on the slot.
            tekst = (cetvrtinaLevela * 5 + 1 - 5).ToString();
            if (cetvrtinaLevela * 5 + 1 - 5 != 1)
            {
                if (cetvrtinaLevela * 5 + 1 - 5 > 9)
                {
                    GUI.Label(new Rect(177, 354, 200, 80), tekst, TextStyle);
                }
                else
                {
                    GUI.Label(new Rect(192, 354, 200, 80), tekst, TextStyle);
                }
            }

            // StarsInCampaign is indexed by level number, so levels 1 to 20 read entries 1 to 20.
            if (StarsInCampaign[cetvrtinaLevela * 5 + 1 - 5] == 1) GUI.DrawTexture(new Rect(211, 361, 52, 37), Stars1Txt);
            if (StarsInCampaign[cetvrtinaLevela * 5 + 1 - 5] == 2) GUI.DrawTexture(new Rect(211, 361, 52, 37), Stars2Txt);
            if (StarsInCampaign[cetvrtinaLevela * 5 + 1 - 5] == 3) GUI.DrawTexture(new Rect(211, 361, 52, 37), Stars3Txt);


            // Slot 2 is level 5p - 3 (2, 7, 12 or 17), with the time, survive, minion and time
            // icons.
            if (cetvrtinaLevela * 5 + 2 - 5 == 2)
                tekstura = ico_time;
            if (cetvrtinaLevela * 5 + 2 - 5 == 7)
                tekstura = ico_survive;
            if (cetvrtinaLevela * 5 + 2 - 5 == 12)
                tekstura = ico_minion;
            if (cetvrtinaLevela * 5 + 2 - 5 == 17)
                tekstura = ico_time;
                        

            // From slot 2 on, every slot draws a red or green background.
            if (cetvrtinaLevela * 5 + 2 - 5 > unlockedLevel) GUI.DrawTexture(new Rect(288, 340, 132, 169), camp_red);
            else
                GUI.DrawTexture(new Rect(288, 340, 132, 169), camp_green);

            if ((invitedPlayer == false))
            {
                if ((GUI.Button(new Rect(283, 340, 132, 169), tekstura)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    pressButton = true;
                    if (cetvrtinaLevela * 5 + 2 - 5 <= unlockedLevel)
                    {
                        GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                        selektovanMeni = 1 + (5 * (cetvrtinaLevela)) - 4;
                    }
                }
            } 

            if (cetvrtinaLevela * 5 + 2 - 5 > unlockedLevel) GUI.DrawTexture(new Rect(348, 460, 48, 59), lockTxt);

            tekst = (cetvrtinaLevela * 5 + 2 - 5).ToString();
            if (cetvrtinaLevela * 5 + 2 - 5 > 9)
            {
                GUI.Label(new Rect(308, 354, 200, 80), tekst, TextStyle);
            }
            else
            {
                GUI.Label(new Rect(323, 354, 200, 80), tekst, TextStyle);
            }

            if (StarsInCampaign[cetvrtinaLevela * 5 + 2 - 5] == 1) GUI.DrawTexture(new Rect(348, 357, 55, 37), Stars1Txt);
            if (StarsInCampaign[cetvrtinaLevela * 5 + 2 - 5] == 2) GUI.DrawTexture(new Rect(348, 357, 55, 37), Stars2Txt);
            if (StarsInCampaign[cetvrtinaLevela * 5 + 2 - 5] == 3) GUI.DrawTexture(new Rect(348, 357, 55, 37), Stars3Txt);


            // Slot 3 is level 5p - 2 (3, 8, 13 or 18), with the survive, minion, time and survive
            // icons.
            if (cetvrtinaLevela * 5 + 3 - 5 == 3)
                tekstura = ico_survive;
            if (cetvrtinaLevela * 5 + 3 - 5 == 8)
                tekstura = ico_minion;
            if (cetvrtinaLevela * 5 + 3 - 5 == 13)
                tekstura = ico_time;
            if (cetvrtinaLevela * 5 + 3 - 5 == 18)
                tekstura = ico_survive;
            

            if (cetvrtinaLevela * 5 + 3 - 5 > unlockedLevel) GUI.DrawTexture(new Rect(426, 340, 132, 169), camp_red);
            else
                GUI.DrawTexture(new Rect(426, 340, 132, 169), camp_green);

            if ((invitedPlayer == false))
            {
                if ((GUI.Button(new Rect(421, 340, 132, 169), tekstura)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    pressButton = true;
                    if (cetvrtinaLevela * 5 + 3 - 5 <= unlockedLevel)
                    {
                        GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                        selektovanMeni = 2 + (5 * (cetvrtinaLevela)) - 4;
                    }
                }
            }
            

            if (cetvrtinaLevela * 5 + 3 - 5 > unlockedLevel) GUI.DrawTexture(new Rect(486, 460, 48, 59), lockTxt);

            tekst = (cetvrtinaLevela * 5 + 3 - 5).ToString();
            if (cetvrtinaLevela * 5 + 3 - 5 > 9)
            {
                GUI.Label(new Rect(446, 354, 200, 80), tekst, TextStyle);
            }
            else
            {
                GUI.Label(new Rect(461, 354, 200, 80), tekst, TextStyle);
            }

            if (StarsInCampaign[cetvrtinaLevela * 5 + 3 - 5] == 1) GUI.DrawTexture(new Rect(486, 357, 55, 37), Stars1Txt);
            if (StarsInCampaign[cetvrtinaLevela * 5 + 3 - 5] == 2) GUI.DrawTexture(new Rect(486, 357, 55, 37), Stars2Txt);
            if (StarsInCampaign[cetvrtinaLevela * 5 + 3 - 5] == 3) GUI.DrawTexture(new Rect(486, 357, 55, 37), Stars3Txt);

                        
            // Slot 4 is level 5p - 1 (4, 9, 14 or 19), with the minion, time, survive and minion
            // icons.
            if (cetvrtinaLevela * 5 + 4 - 5 == 4)
                tekstura = ico_minion;
            if (cetvrtinaLevela * 5 + 4 - 5 == 9)
                tekstura = ico_time;
            if (cetvrtinaLevela * 5 + 4 - 5 == 14)
                tekstura = ico_survive;
            if (cetvrtinaLevela * 5 + 4 - 5 == 19)
                tekstura = ico_minion;
            

            if (cetvrtinaLevela * 5 + 4 - 5 > unlockedLevel) GUI.DrawTexture(new Rect(564, 340, 132, 169), camp_red);
            else
                GUI.DrawTexture(new Rect(564, 340, 132, 169), camp_green);

            if ((invitedPlayer == false))
            {
                if (GUI.Button(new Rect(564, 340, 132, 169), tekstura) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    pressButton = true;
                    if (cetvrtinaLevela * 5 + 4 - 5 <= unlockedLevel)
                    {
                        GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                        selektovanMeni = 3 + (5 * (cetvrtinaLevela)) - 4;
                    }
                }
            }
                

            if (cetvrtinaLevela * 5 + 4 - 5 > unlockedLevel) GUI.DrawTexture(new Rect(624, 460, 48, 59), lockTxt);

            tekst = (cetvrtinaLevela * 5 + 4 - 5).ToString();
            if (cetvrtinaLevela * 5 + 4 - 5 > 9)
            {
                GUI.Label(new Rect(591, 354, 200, 80), tekst, TextStyle);
            }
            else
            {
                GUI.Label(new Rect(606, 354, 200, 80), tekst, TextStyle);
            }

            if (StarsInCampaign[cetvrtinaLevela * 5 + 4 - 5] == 1) GUI.DrawTexture(new Rect(624, 357, 55, 37), Stars1Txt);
            if (StarsInCampaign[cetvrtinaLevela * 5 + 4 - 5] == 2) GUI.DrawTexture(new Rect(624, 357, 55, 37), Stars2Txt);
            if (StarsInCampaign[cetvrtinaLevela * 5 + 4 - 5] == 3) GUI.DrawTexture(new Rect(624, 357, 55, 37), Stars3Txt);


            // Slot 5 is level 5p (5, 10, 15 or 20) and always uses the boss icon.
            if (cetvrtinaLevela * 5 + 5 - 5 > unlockedLevel) GUI.DrawTexture(new Rect(702, 340, 132, 169), camp_red);
            else
                GUI.DrawTexture(new Rect(702, 340, 132, 169), camp_green);

            if ((invitedPlayer == false))
            {
                if ((GUI.Button(new Rect(697, 340, 132, 169), ico_boss)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    pressButton = true;
                    if (cetvrtinaLevela * 5 + 5 - 5 <= unlockedLevel)
                    {
                        GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                        selektovanMeni = 4 + (5 * (cetvrtinaLevela)) - 4;
                    }
                }
            }
                
            if (cetvrtinaLevela * 5 + 5 - 5 > unlockedLevel) GUI.DrawTexture(new Rect(762, 460, 48, 59), lockTxt);

            tekst = (cetvrtinaLevela * 5 + 5 - 5).ToString();
            if (cetvrtinaLevela * 5 + 5 - 5 > 9)
            {
                GUI.Label(new Rect(729, 354, 200, 80), tekst, TextStyle);
            }
            else
            {
                GUI.Label(new Rect(744, 354, 200, 80), tekst, TextStyle);
            }

            if (StarsInCampaign[cetvrtinaLevela * 5 + 5 - 5] == 1) GUI.DrawTexture(new Rect(762, 357, 55, 37), Stars1Txt);
            if (StarsInCampaign[cetvrtinaLevela * 5 + 5 - 5] == 2) GUI.DrawTexture(new Rect(762, 357, 55, 37), Stars2Txt);
            if (StarsInCampaign[cetvrtinaLevela * 5 + 5 - 5] == 3) GUI.DrawTexture(new Rect(762, 357, 55, 37), Stars3Txt);            

            //selection frame
            if (((selektovanMeni == 1 && cetvrtinaLevela == 1) || (selektovanMeni == 6 && cetvrtinaLevela == 2) || (selektovanMeni == 11 && cetvrtinaLevela == 3) || (selektovanMeni == 16 && cetvrtinaLevela == 4)))
            {
                // The frame marks the selected slot only when it is on the visible page; for
                // example, selektovanMeni 16 frames slot 1 only on page 4.
                GUI.DrawTexture(new Rect(150, 340, 132, 169), camp_frame);
            }

            if (((selektovanMeni == 2 && cetvrtinaLevela == 1) || (selektovanMeni == 7 && cetvrtinaLevela == 2) || (selektovanMeni == 12 && cetvrtinaLevela == 3) || (selektovanMeni == 17 && cetvrtinaLevela == 4)))
            {
                GUI.DrawTexture(new Rect(288, 340, 132, 169), camp_frame);
            }

            if (((selektovanMeni == 3 && cetvrtinaLevela == 1) || (selektovanMeni == 8 && cetvrtinaLevela == 2) || (selektovanMeni == 13 && cetvrtinaLevela == 3) || (selektovanMeni == 18 && cetvrtinaLevela == 4)))
            {
                GUI.DrawTexture(new Rect(426, 340, 132, 169), camp_frame);
            }

            if (((selektovanMeni == 4 && cetvrtinaLevela == 1) || (selektovanMeni == 9 && cetvrtinaLevela == 2) || (selektovanMeni == 14 && cetvrtinaLevela == 3) || (selektovanMeni == 19 && cetvrtinaLevela == 4)))
            {
                GUI.DrawTexture(new Rect(564, 340, 132, 169), camp_frame);
            }

            if (((selektovanMeni == 5 && cetvrtinaLevela == 1) || (selektovanMeni == 10 && cetvrtinaLevela == 2) || (selektovanMeni == 15 && cetvrtinaLevela == 3) || (selektovanMeni == 20 && cetvrtinaLevela == 4)))
            {
                GUI.DrawTexture(new Rect(702, 340, 132, 169), camp_frame);
            }

            // Caption by mission type. A value not listed, such as 0 before any selection, keeps
            // the current text.
            if (selektovanMeni == 1) ispisiRace = raceText0;
            if (selektovanMeni == 2 || selektovanMeni == 6 || selektovanMeni == 9 || selektovanMeni == 13 || selektovanMeni == 17) ispisiRace = raceText1;
            if (selektovanMeni == 3 || selektovanMeni == 7 || selektovanMeni == 11 || selektovanMeni == 14 || selektovanMeni == 18) ispisiRace = raceText2;
            if (selektovanMeni == 4 || selektovanMeni == 8 || selektovanMeni == 12 || selektovanMeni == 16 || selektovanMeni == 19) ispisiRace = raceText3;
            if (selektovanMeni == 5 || selektovanMeni == 10 || selektovanMeni == 15 || selektovanMeni == 20) ispisiRace = raceText4;

            if ((invitedPlayer == false))
            {
                if ((GUI.Button(new Rect(140, 246, 704, 95), infoTxt)) && (invitedPlayer == false) && (odgovorNaInvite == false) && (dlgInvite == false))
                {
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                }
            }
            // The caption is drawn over the info button, whose click only plays a sound.
            GUI.Label(new Rect(296, 255, 400, 80), ispisiRace, tekstic1);

            // Instructions panel for the selected level's type. Timed levels show a limit and
            // three time brackets, survival levels a time and three minion ranges, kill-all levels
            // a count and three times, and boss levels only a picture.
            if (instructionsShow)
            {
                // For level 1, tx keeps InstructionsTxt0, but nothing is drawn.
                Texture tx = InstructionsTxt0;

                if (selektovanMeni == 1)
                {
                    tx = InstructionsTxt0;
                }
                if (selektovanMeni == 2 || selektovanMeni == 6 || selektovanMeni == 9 || selektovanMeni == 13 || selektovanMeni == 17)
                {
                    tx = InstructionsTxt;
                    GUI.DrawTexture(new Rect(308, 80, 393, 539), tx);

                    if (selektovanMeni == 2)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "60s", teksticVeci);
                        GUI.Label(new Rect(327, 444, 200, 80), "45s to 50s", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "40s to 44s", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "less then 39", tekstic);
                    }

                    if (selektovanMeni == 6)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "55s", teksticVeci);
                        GUI.Label(new Rect(327, 444, 200, 80), "41s to 45s", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "36s to 40s", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "35s and less", tekstic);
                    }

                    if (selektovanMeni == 9)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "60s", teksticVeci);
                        GUI.Label(new Rect(327, 444, 200, 80), "41s to 45s", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "36s to 40s", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "35s and less", tekstic);
                    }

                    if (selektovanMeni == 13)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "60s", teksticVeci);
                        GUI.Label(new Rect(327, 444, 200, 80), "46s to 50s", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "41s to 45s", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "40s and less", tekstic);
                    }

                    if (selektovanMeni == 17)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "60s", teksticVeci);
                        GUI.Label(new Rect(327, 444, 200, 80), "51s to 55s", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "45s to 50s", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "44s and less", tekstic);
                    }
                }

                if (selektovanMeni == 3 || selektovanMeni == 7 || selektovanMeni == 11 || selektovanMeni == 14 || selektovanMeni == 18)
                {
                    tx = InstructionsTxt2;
                    GUI.DrawTexture(new Rect(308, 80, 393, 539), tx);

                    if (selektovanMeni == 3)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "50s", teksticVeci);
                        GUI.Label(new Rect(317, 444, 200, 80), "1      to  5 ", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "6     to 10 ", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "11 and more", tekstic);
                    }
                    if (selektovanMeni == 7)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "50s", teksticVeci);
                        GUI.Label(new Rect(317, 444, 200, 80), "1      to  6 ", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "7     to 12 ", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "13 and more", tekstic);
                    }
                    if (selektovanMeni == 11)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "50s", teksticVeci);
                        GUI.Label(new Rect(317, 444, 200, 80), "1      to  6 ", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "7     to 12 ", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "13 and more", tekstic);
                    }
                    if (selektovanMeni == 14)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "50s", teksticVeci);
                        GUI.Label(new Rect(317, 444, 200, 80), "1      to  6 ", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "7     to 12 ", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "13 and more", tekstic);
                    }
                    if (selektovanMeni == 18)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "60s", teksticVeci);
                        GUI.Label(new Rect(317, 444, 200, 80), "1      to  6 ", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "7     to 12 ", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "13 and more", tekstic);
                    }

                    // Minion icons placed beside the survival bracket labels.
                    GUI.DrawTexture(new Rect(386, 469, 26, 28), minonIcon);
                    GUI.DrawTexture(new Rect(462, 469, 26, 28), minonIcon);
                    GUI.DrawTexture(new Rect(397, 509, 26, 28), minonIcon);
                    GUI.DrawTexture(new Rect(476, 509, 26, 28), minonIcon);
                    GUI.DrawTexture(new Rect(498, 549, 26, 28), minonIcon);
                }

                if (selektovanMeni == 4 || selektovanMeni == 8 || selektovanMeni == 12 || selektovanMeni == 16 || selektovanMeni == 19)
                {
                    tx = InstructionsTxt1;
                    GUI.DrawTexture(new Rect(308, 80, 393, 539), tx);

                    if (selektovanMeni == 4)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "5", teksticVeci);
                        GUI.Label(new Rect(327, 444, 200, 80), "26s to 30s", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "21s to 25s", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "less than 20s", tekstic);
                    }
                    if (selektovanMeni == 8)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "8", teksticVeci);
                        GUI.Label(new Rect(327, 444, 200, 80), "36s to 45s", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "31s to 35s", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "less than 30s", tekstic);
                    }
                    if (selektovanMeni == 12)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "12", teksticVeci);
                        GUI.Label(new Rect(327, 444, 200, 80), "51s to 60s", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "41s to 50s", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "less than 40s", tekstic);
                    }
                    if (selektovanMeni == 16)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "16", teksticVeci);
                        GUI.Label(new Rect(327, 444, 200, 80), "61s to 70s", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "56s to 60s", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "less than 55s", tekstic);
                    }
                    if (selektovanMeni == 19)
                    {
                        GUI.Label(new Rect(410, 320, 200, 80), "18", teksticVeci);
                        GUI.Label(new Rect(327, 444, 200, 80), "71s to 80s", tekstic);
                        GUI.Label(new Rect(327, 484, 200, 80), "61s to 70s", tekstic);
                        GUI.Label(new Rect(327, 524, 200, 80), "less than 60s", tekstic);
                    }
                }

                if (selektovanMeni == 5 || selektovanMeni == 10 || selektovanMeni == 15 || selektovanMeni == 20)
                {
                    tx = InstructionsTxt3;
                    GUI.DrawTexture(new Rect(308, 80, 393, 539), tx);
                }

                // Continue loads the selected level through ucitajKampanju, which leaves the menu.
                if ((GUI.Button(new Rect(363, 580, 286, 59), ContinueInstructionsTxt)))
                {
                    GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                    ucitajKampanju();
                }

            }
        }

        // Duel confirmation: OK moves on to the stake dialog through betInvite, and cancel just
        // closes.
        if (dlgInvite)
        {
            GUI.DrawTexture(new Rect(180, 80, 332, 449), acceptTxt);
            GUI.Label(new Rect(240, 310, 200, 80), playerToInviteName, stil);

            if (GUI.Button(new Rect(220, 410, 108, 93), invOKTxt))
            {
                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                betInvite = true;
                dlgInvite = false;
            }

            if (GUI.Button(new Rect(360, 410, 108, 93), invCATxt))
            {
                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                dlgInvite = false;
            }
        }

        // Reply to this player's invite, shown after Update gets the result of GameServer.Invite.
        // Accepted starts the duel with the stake that was sent; rejected only closes.
        if (odgovorNaInvite)
        {
            if (odgovorNaInviteStaJeOdlucio)
            {
                GUI.DrawTexture(new Rect(350, 80, 332, 449), acceptedTxt);
            }
            else
            {
                GUI.DrawTexture(new Rect(350, 80, 332, 449), notAcceptedTxt);
            }

            GUI.Label(new Rect(420, 310, 200, 80), invitedName, stil);

            if (GUI.Button(new Rect(470, 440, 108, 93), invOKTxt))
            {
                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);

                if (odgovorNaInviteStaJeOdlucio)
                {
                    multiplayerScene = true;
                    gameMode = 0;
                    invitedPlayer = false;
                    prihvacenInvite = true;
                    // invitedValue was copied from makeABet when the invite was sent, so the stake
                    // stays the same.
                    makeABet = invitedValue;
                    SwitchScreen(selectionScreen);
                    odgovorNaInvite = false;
                }
                else
                {
                    odgovorNaInvite = false;
                }
            }
        }

        //Invitation to duel
        if (invitedPlayer)
        {
            // Incoming invite found by Ping: shows the inviter's name and stake, and sends the
            // answer through GameServer.Answer.
            GUI.DrawTexture(new Rect(300, 80, 332, 449), inviteTxt);
            GUI.Label(new Rect(330, 300, 200, 80), invitedValue.ToString(), stil);
            GUI.Label(new Rect(370, 200, 200, 80), invitedName, stil);

            if (GUI.Button(new Rect(340, 410, 108, 93), invOKTxt))
            {
                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                invitedPlayer = false;
                prihvacenInvite = true;
                multiplayerScene = true;
                gameMode = 0;
                // Answer(true) is sent before switching screens, and makeABet takes the offered
                // stake.
                GameServer.Answer(true);
                SwitchScreen(selectionScreen);

                GameObject pomChat = GameObject.Find("Chat");
                pomChat = pomChat.transform.FindChild("Scripts").gameObject;


                // SwitchScreen has already deactivated the menu root, but this method still runs
                // to its end, so the stake is set.
                makeABet = invitedValue;

            }

            if (GUI.Button(new Rect(520, 410, 108, 93), invCATxt))
            {
                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                invitedPlayer = false;
                GameServer.Answer(false);

                GameObject pomChat = GameObject.Find("Chat");
            }

        }

        //bet invite
        if(betInvite == true)
        {
            // Stake for a duel invite: each choice sets makeABet and invitingPlayer, and Update
            // sends the invite. Amounts above variables.gold do nothing when clicked, and the
            // dialog closes only through a bet button.
            GUI.DrawTexture(new Rect(260, 60, 411, 555), betPodglogaTxt);
            if ((GUI.Button(new Rect(335, 220, 265, 68), betBtn0)))
            {
                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                invitingPlayer = true;
                betInvite = false;
                makeABet = 0;

                GameObject pomChat = GameObject.Find("Chat");
                pomChat = pomChat.transform.FindChild("Scripts").gameObject;
            }

            if ((GUI.Button(new Rect(335, 295, 265, 68), betBtn250)) && (variables.gold >= 250))
            {
                GetComponent<AudioSource>().PlayOneShot(cashSnd);
                betInvite = false;
                invitingPlayer = true;
                makeABet = 250;

                GameObject pomChat = GameObject.Find("Chat");
            }

            if ((GUI.Button(new Rect(335, 370, 265, 68), betBtn500)) && (variables.gold >= 500))
            {
                GetComponent<AudioSource>().PlayOneShot(cashSnd);
                betInvite = false;
                invitingPlayer = true;
                makeABet = 500;

                GameObject pomChat = GameObject.Find("Chat");
               
            }

            if ((GUI.Button(new Rect(335, 445, 265, 68), betBtn1000)) && (variables.gold >= 1000))
            {
                GetComponent<AudioSource>().PlayOneShot(cashSnd);
                betInvite = false;
                invitingPlayer = true;
                makeABet = 1000;

                GameObject pomChat = GameObject.Find("Chat");
               
            }

            if ((GUI.Button(new Rect(335, 520, 265, 68), betBtn2500)) && (variables.gold >= 2500))
            {
                GetComponent<AudioSource>().PlayOneShot(cashSnd);
               betInvite = false;
                invitingPlayer = true;
                makeABet = 2500;

                GameObject pomChat = GameObject.Find("Chat");
               
            }
            
        }

        // Start dugme i chat dugme
        if (ukljuciChat == false)
        {
            // Either of these two buttons turns chat back on.
            if ((GUI.Button(new Rect(12, 0, 359, 64), praznoPoljeChataTxt)))
            {
                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                ukljuciChat = true;
            }

            if (((GUI.Button(new Rect(800, 40, 98, 84), praznoPoljeChataTxt))))
            {
                GetComponent<AudioSource>().PlayOneShot(zvukDrveta1);
                ukljuciChat = true;
            }

        }
    }

    /// <summary>
    /// Stores a downloaded profile. A null result leaves playerProfile null, so Update asks again
    /// on the next frame.
    /// </summary>
    public static void DownloadProfile(string message, PlayerProfileInfo player)
    {
        if (player != null)
        {
            playerProfile = player;
        }
    }


    /// <summary>
    /// Leaderboard rows for the current tab; null means Update should download them.
    /// </summary>
    public static List<PlayerLeaderboardInfo> playerList = null;
    /// <summary>
    /// Receives the list from GameServer.Leaderboard. A null result keeps Update fetching.
    /// </summary>
    private void TestDownloadList(string message, List<PlayerLeaderboardInfo> players)
    {
        playerList = players;
    }

    /// <summary>
    /// Invoke calls this 0.1 seconds after the first lottery closes, and Update then opens the
    /// second.
    /// </summary>
    private void UkljuciDrugiPutBlago()
    {
        ukljuciBlagoSad = true;
    }

    /// <summary>
    /// Target of the delayed Invoke queued while shopping is set.
    /// </summary>
    void UcitajShop()
    {
        SwitchScreen(shopScreen);
    }

    /// <summary>
    /// Starts the selected campaign level by setting gameMode 1 and level = selektovanMeni. Both
    /// are static, so they stay readable after the menu is switched away.
    /// </summary>
    void ucitajKampanju()
    {
        gameMode = 1;
        level = selektovanMeni;
        SwitchScreen(selectionScreen);
    }

    /// <summary>
    /// Leaves the menu: it activates the given screen and deactivates the root of this object's
    /// hierarchy, which stops OnGUI and Update here. The flags reset so the main page shows when
    /// the root is active again.
    /// </summary>
    void SwitchScreen(GameObject screen)
    {
        screen.SetActive(true);
        transform.root.gameObject.SetActive(false);

        instructionsShow = false;
        shopping = false;
        menuMain = true;
    }

   

    /// <summary>
    /// Switches to the treasure camera. OnGUI's early lottery block takes over while treasureOn is
    /// true.
    /// </summary>
    private void UkljuciBlago()
    {
        treasCamera.enabled = true;
        menuCamera.enabled = false;
        treasureOn = true;
    }

    /// <summary>
    /// Closes the lottery the same way the OK button does, but leaves treasureOn unchanged.
    /// </summary>
    private void IskljuciBlago()
    {
        treasCamera.enabled = false;
        menuCamera.enabled = true;
        treasure.GetComponent<Animation>().Play("VratiBlago");
        ukljuciBlagoSad = false;
        prikaziWin = false;
        pritisnutoDugme = false;
    }

    /// <summary>
    /// Per-frame work kept out of GUI events: deferred saving, the evolve-all award, opening the
    /// lottery, music volume, and the GameServer calls.
    /// </summary>
    void Update()
    {
        // Clears the flag before saving, so a request made later in this frame is saved on the
        // next frame.
        if(snimiMedalju == true)
        {
            snimiMedalju = false;
            SaveVariables();
        }

        // Awards evolve-all once, when the five levels sum to 16 or more; for example, 4+4+4+4+0.
        // It gives 10000 gold and 25 cores and requests a save.
        if((MainMenu.powerUpPackOfCoinsLevel + MainMenu.powerUpCoinMagnetLevel
            + MainMenu.powerUpDamageLevel + MainMenu.powerUpShieldLevel + MainMenu.powerUpUltiLevel >= 16) && (MainMenu.achEvolveAllPowerUps == false))
        {
            MainMenu.achEvolveAllPowerUps = true;
            variables.gold = variables.gold + 10000;
            variables.powercores = variables.powercores + 25;
            snimiMedalju = true;
        }

        // Lottery requests from daily reward day 7 and from UkljuciDrugiPutBlago become
        // UkljuciBlago calls here.
        if (ukljuciBlagoSad)
        {
            ukljuciBlagoSad = false;
            UkljuciBlago();
        }

        // Applies zvuk every frame, so the options toggle takes effect on the next Update.
        KontrolaMuzike.ukljucenaMuzika = zvuk;
        if (zvuk)
        {
            muzika.GetComponent<AudioSource>().volume = 1f;
        }
        else
        {
            muzika.GetComponent<AudioSource>().volume = 0f;
        }

        // Counts up only while start is true and never resets in this class.
        if (start)
        {
            kasniPosleDugmeta += Time.deltaTime;
        }

        //server: own profile up, profile and leaderboard down
        if ((menuLeaderboard && playerList == null) || (menuStat && playerProfile == null))
        {
            // Runs every frame while data is missing. It uploads this player's profile, then
            // downloads a profile: on another player's stat screen it uses the name from the
            // clicked row, and otherwise it passes null. On the leaderboard it also downloads the
            // list for pritisnutaStat.
            GameServer.Upload(MojProfil());
            // The clicked row's index refers to the playerList that row was drawn from, and
            // nothing here clears playerList on the way to the stat screen.
            DownloadProfile("", GameServer.Profile<PlayerProfileInfo>(menuStat && !isPlayer ? playerList[pritisnutDrugiPlejer].username : null));
            if (menuLeaderboard)
            {
                TestDownloadList("", GameServer.Leaderboard<PlayerLeaderboardInfo>(pritisnutaStat));
            }
        }

        //server: my invite sent and answered; presence once a second in the hub, and an invite to me
        if (invitingPlayer)
        {
            // Sends the invite once. It copies the target name and stake into the shared invite
            // fields, and the bool result of GameServer.Invite picks the accepted or rejected
            // reply dialog.
            invitingPlayer = false;
            invitedName = playerToInviteName;
            invitedValue = makeABet;
            odgovorNaInviteStaJeOdlucio = GameServer.Invite(invitedName, invitedValue);
            odgovorNaInvite = true;
        }
        // The timer counts every frame, but polling happens only on the main page with no dialog
        // open. The timer then resets, so Ping runs about once a second.
        odgovorNaInviteTimer += Time.deltaTime;
        if (odgovorNaInviteTimer > 1 && menuMain && !invitedPlayer && !odgovorNaInvite && !dlgInvite && !betInvite)
        {
            odgovorNaInviteTimer = 0;
            // Ping returns true for an incoming invite and fills in the inviter's name and stake,
            // which the invite dialog then shows.
            invitedPlayer = GameServer.Ping(out invitedName, out invitedValue);
        }
    }

    /// <summary>
    /// Builds the upload snapshot from the current statics; username and rank are not set here.
    /// </summary>
    static PlayerProfileInfo MojProfil()
    {
        return new PlayerProfileInfo { playerPicture = playerPicture, onlineStatus = onlineStatus, coinsCollected = coinsCollected,
            bestDistance = bestDistance, pvpDuel = pvpDuel, pvpEarnings = pvpEarnings, unlockedLevel = unlockedLevel,
            minionsKilled = minionsKilled, playersKilled = playersKilled, bonusScoreBoosterInt = bonusScoreBoosterInt,
            bonusCoinBoosterInt = bonusCoinBoosterInt, bonusHeadStartInt = bonusHeadStartInt, powerUpPackOfCoinsLevel = powerUpPackOfCoinsLevel,
            powerUpCoinMagnetLevel = powerUpCoinMagnetLevel, powerUpDamageLevel = powerUpDamageLevel, powerUpShieldLevel = powerUpShieldLevel,
            powerUpUltiLevel = powerUpUltiLevel, ach3StarsFullCampaign = ach3StarsFullCampaign, achCollect5000Coins = achCollect5000Coins,
            achEvolveAllPowerUps = achEvolveAllPowerUps, achFinishedCampaign = achFinishedCampaign, achKill250Players = achKill250Players,
            achKill500minions = achKill500minions, achMaxUpgradeChartChamp = achMaxUpgradeChartChamp,
            achPurchasePowerCores = achPurchasePowerCores, achWind250Duels = achWind250Duels, achWind50Duels = achWind50Duels };
    }

    /// <summary>
    /// On quit, only the selected level goes to PlayerPrefs; all other progress depends on
    /// SaveVariables.
    /// </summary>
    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("level", level);
        PlayerPrefs.Save();
    }
}
