/*
 * Drives scene 0's menu as a player would, by clicks at fixed window points and taps on named
 * objects, each followed by a short wait. It then checks MainMenu's statics, what GameHost.Look
 * reports as drawn, and the save read back from disk. Every test begins with Play.Fresh and so
 * gets a new data folder. Play.Restart rebuilds scene 0 on that folder, so a value survives a
 * restart only if it was saved.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

/// <summary>The main menu's jobs (scene 0, MainMenu's GUI) by clicks on their rects, then the rules they rest on.</summary>
public class MenuTests {
	// Rect centres in the 960x640 window.
	const float StartX = 66, StartY = 59, ShopX = 866, ShopY = 59, OptionsX = 866, OptionsY = 581, BackX = 59, BackY = 61;
	const float CampaignY = 328, FreeForAllY = 448, ModeX = 480;
	const float TileY = 424, ChooseX = 495, ChooseY = 587, ContinueX = 506, ContinueY = 609, RightX = 902, ArrowY = 433;
	/// <summary>
	/// These are the five tile columns of a level page, which holds five levels, so TileX[1] is
	/// level 2 on the first page and level 7 on the second, and TileX[2] is level 8.
	/// </summary>
	static readonly float[] TileX = { 214, 349, 487, 630, 763 };
	const float RewardX = 483, RewardY = 420, TryX = 467, TryY = 539, OkX = 473, OkY = 472;

	/// <summary>A new install, past its first frames.</summary>
	static void Fresh() {
		Play.Fresh();
		// The wait lets the menu's start-up frames run, so a test can at once read the saved
		// lastVisit or the drawn hub.
		GameHost.Wait(0.1f);
	}

	static void Click(float x, float y) {
		GameHost.Click(x, y);
		GameHost.Wait(0.1f);
	}

	static Variables Saved() {
		// Opens the save anew on each call, so it returns what was last written rather than
		// MainMenu's in-memory state; File.OpenRead throws if nothing has been saved yet.
		using (FileStream file = File.OpenRead(Application.persistentDataPath + MainMenu.imeFajlaPlayerInfo))
			return (Variables)new BinaryFormatter().Deserialize(file);
	}

	static bool Active(string name) {
		return GameObject.Find(name) != null;
	}

	/// <summary>The selection screen with an owned champion and cart: choose both, confirm.</summary>
	static void ChooseAndConfirm() {
		MainMenu.variables.champions[0].Locked = MainMenu.variables.vehicle[0].Locked = 2;
		GameHost.Wait(1f);
		foreach (string button in new[] { "ChooseChampion", "ChooseCart", "Confirm" }) {
			Assert.True(GameHost.Tap(button), button);
			GameHost.Wait(1f);
		}
	}

	/// <summary>The save as it would be after a visit daysAgo days back, then the game started again.</summary>
	static void ComeBackAfter(int daysAgo, int streak) {
		// lastVisit is stored in DateTime's default string form and read back with DateTime.Parse;
		// ComeBackAfter(1, 6), for example, saves yesterday with a six-day streak, so the
		// restarted menu sees a seventh day.
		MainMenu.variables.lastVisit = DateTime.Now.AddDays(-daysAgo).ToString();
		MainMenu.dailyReward = streak;
		MainMenu.SaveVariables();
		Play.Restart();
	}

	/// <summary>Seeds the engine's Random so that the lottery's next roll is the given one.</summary>
	static void NextRoll(int roll) {
		// Tries seeds 0, 1, 2 and so on, truncating each draw of Range(0, 100), so that 30.7
		// counts as 30. On a match it seeds the same value again, so the lottery's roll repeats
		// that draw, provided nothing else draws from Random before it.
		for (int seed = 0; ; seed++) {
			UnityEngine.Random.Seed(seed);
			if ((int)UnityEngine.Random.Range(0f, 100f) == roll) {
				UnityEngine.Random.Seed(seed);
				return;
			}
		}
	}

	// ---- jobs ----

	[Fact]
	public void HubStartOpensTheModeChoiceAndShopOpensTheShopBothComingBack() {
		Fresh();
		Click(StartX, StartY);
		Assert.True(MainMenu.menuGameMode);
		string screen = GameHost.Look();
		Assert.Contains("button campaignBtn (180,280,599,97)", screen);
		Assert.DoesNotContain("btnStart", screen);
		Click(BackX, BackY);
		Assert.Contains("button btnStart (0,0,133,118)", GameHost.Look());

		// Shop is a separate object, and the menu root is inactive while it shows; ShopBack is
		// tapped as an object and given 1 s before the menu returns.
		Click(ShopX, ShopY);
		Assert.True(Active("Shop"));
		Assert.False(Active("MainMenu"));
		Assert.True(GameHost.Tap("ShopBack"));
		GameHost.Wait(1f);
		Assert.True(Active("MainMenu"));
		Assert.Contains("button btnShop (800,0,133,118)", GameHost.Look());
	}

	[Fact]
	public void FreeForAllWithBotsGoesThroughTheSelectionScreenToTheRace() {
		Fresh();
		Click(StartX, StartY);
		Click(ModeX, FreeForAllY);
		Assert.Equal(2, MainMenu.gameMode);
		Assert.True(Active("Selection"));
		Assert.False(Active("MainMenu"));

		// Back from the selection screen: the menu again, at the mode choice it was left on.
		GameHost.Wait(1f);
		Assert.True(GameHost.Tap("BackToMenu"));
		GameHost.Wait(1f);
		Assert.Contains("button freeWithBotsBtn (180,400,599,97)", GameHost.Look());
		Click(ModeX, FreeForAllY);
		ChooseAndConfirm();
		GameHost.Wait(1f);
		Assert.Equal(1, GameHost.Scene);
		Assert.Equal(2, MainMenu.gameMode);
	}

	[Fact]
	public void FreeRaceWithObstaclesGoesToARaceWithoutMinions() {
		Fresh();
		Click(StartX, StartY);
		// At y 560 is the third row of the mode choice, which sets mode 3; after 20 s of that race
		// no object carries the minion tag.
		Click(ModeX, 560);
		Assert.Equal(3, MainMenu.gameMode);
		ChooseAndConfirm();
		GameHost.Wait(1f);
		Assert.Equal(1, GameHost.Scene);
		GameHost.Wait(20f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("minion"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void CampaignLevelIsChosenItsMissionReadAndTheRaceLoadsBehindTheLoadingScreen() {
		Fresh();
		Click(StartX, StartY);
		Click(ModeX, CampaignY);
		Assert.True(MainMenu.menuCampaign);
		Click(TileX[1], TileY);
		Assert.Equal(2, MainMenu.selektovanMeni);
		Assert.Contains("label \"Finish the race before you run out of time\"", GameHost.Look());
		// Choose shows the instructions with the level's 60 s limit; Continue sets campaign mode 1
		// and level 2 and opens Selection.
		Click(ChooseX, ChooseY);
		string screen = GameHost.Look();
		Assert.Contains("texture InstructionsTxt (308,80,393,539)", screen);
		Assert.Contains("label \"60s\"", screen);
		Click(ContinueX, ContinueY);
		Assert.Equal(1, MainMenu.gameMode);
		Assert.Equal(2, MainMenu.level);
		Assert.True(Active("Selection"));

		// A gold value set just before Confirm turns up in the save, so confirming writes the
		// variables, and the level with them.
		MainMenu.variables.gold = 777;
		ChooseAndConfirm();
		Assert.Equal(777, Saved().gold);
		Assert.Equal(2, Saved().level);
		// Polls for up to 120 frames, 2 s at 60 a second, for the loading screen; while it shows,
		// the scene is still 0, and half a second later it is 1.
		for (int i = 0; i < 120 && !Active("LoadingScreen"); i++)
			GameHost.Wait(GameHost.FrameTime);
		Assert.True(Active("LoadingScreen"));
		Assert.Equal(0, GameHost.Scene);
		GameHost.Wait(0.5f);
		Assert.Equal(1, GameHost.Scene);
	}

	[Fact]
	public void TheTutorialsMenuStepsEndInAPopupWhoseNextLoadsTheRace() {
		Fresh();
		MainMenu.tutorial = true;	// as the tutorial race leaves it for the menu
		Click(StartX, StartY);
		Click(ModeX, FreeForAllY);
		GameHost.Wait(1.5f);
		// The tutorial's menu steps, in order, each tap given 1 s; a step that cannot be tapped
		// fails with its name.
		foreach (string step in new[] { "BuyGoldChampion", "_NEXT", "ChooseChampion", "BuyGoldCart", "PlusSpeed", "BuyGoldSpeed", "ChooseCart", "Confirm" }) {
			Assert.True(GameHost.Tap(step), step);
			GameHost.Wait(1f);
		}
		GameHost.Wait(3f);
		Assert.True(Active("TutorialPopup"));
		Assert.Equal(0, GameHost.Scene);
		Assert.True(GameHost.Tap("_NEXT"));
		Assert.True(Play.Until(() => GameHost.Scene == 1, 5f));
	}

	[Fact]
	public void EvolveAllPayoutIsSavedAndComesOnce() {
		Fresh();
		int gold = MainMenu.variables.gold;
		// Setting these four levels to 4 is enough: within 0.1 s the menu pays 10000 gold and
		// saves it together with achEvolveAllPowerUps.
		MainMenu.powerUpPackOfCoinsLevel = MainMenu.powerUpCoinMagnetLevel = MainMenu.powerUpDamageLevel = MainMenu.powerUpShieldLevel = 4;
		GameHost.Wait(0.1f);
		Assert.Equal(gold + 10000, MainMenu.variables.gold);
		Assert.True(Saved().achEvolveAllPowerUps);
		Assert.Equal(gold + 10000, Saved().gold);

		Play.Restart();
		GameHost.Wait(0.1f);
		Assert.True(MainMenu.achEvolveAllPowerUps);
		Assert.Equal(gold + 10000, MainMenu.variables.gold);
	}

	[Fact]
	public void LeavingAMultiplayerRaceKeepsTheStakeRefund() {
		Fresh();
		int gold = MainMenu.variables.gold;
		// Scene 2 is loaded directly with the multiplayer flag set, and the stake is set only
		// after the load; QuitMP returns it to gold, in memory and in the save.
		MainMenu.multiplayerScene = true;
		Engine.LoadScene(2);
		GameHost.Wait(0.5f);
		MainMenu.makeABet = 500;
		Assert.True(GameHost.Tap("QuitMP"));
		GameHost.Wait(0.1f);
		Assert.Equal(0, GameHost.Scene);
		Assert.Equal(gold + 500, MainMenu.variables.gold);
		Assert.Equal(gold + 500, Saved().gold);
		MainMenu.multiplayerScene = false;
	}

	[Fact]
	public void DailyRewardComesTheNextDayAndIsKept() {
		Fresh();
		Assert.DoesNotContain("dailyRewardsTxt", GameHost.Look());
		Assert.Equal(DateTime.Now.Date, DateTime.Parse(Saved().lastVisit).Date);

		int gold = MainMenu.variables.gold;
		// Back a day later with streak 0, the first day's reward hides the hub until its button is
		// clicked, and the click pays 100 gold.
		ComeBackAfter(1, 0);
		string screen = GameHost.Look();
		Assert.Contains("texture dailyRewardsTxt0 (310,140,350,310)", screen);
		Assert.DoesNotContain("btnStart", screen);
		Click(RewardX, RewardY);
		Assert.Equal(gold + 100, MainMenu.variables.gold);
		Assert.Contains("button btnStart", GameHost.Look());

		Play.Restart();
		Assert.DoesNotContain("dailyRewardsTxt", GameHost.Look());
		Assert.Equal(gold + 100, MainMenu.variables.gold);
		Assert.Equal(1, MainMenu.dailyReward);
	}

	[Fact]
	public void SeventhDayOpensTheTreasureTwice() {
		Fresh();
		ComeBackAfter(1, 6);
		Click(RewardX, RewardY);
		Assert.True(MainMenu.treasureOn);
		Assert.Contains("button tryLuckTxt (330,510,274,59)", GameHost.Look());

		// Roll 30 pays 2000 gold, and it is already saved once 2.3 s have covered the chest's
		// animation; after OK the treasure stays open for a second try.
		NextRoll(30);
		int gold = MainMenu.variables.gold;
		Click(TryX, TryY);
		Assert.Contains("animation Treasure: Take 001", GameHost.Look());
		GameHost.Wait(2.3f);
		string screen = GameHost.Look();
		Assert.Contains("label \"You won\"", screen);
		Assert.Contains("label \"2000 gold\"", screen);
		Assert.Equal(gold + 2000, Saved().gold);
		Click(OkX, OkY);
		GameHost.Wait(0.2f);
		Assert.True(MainMenu.treasureOn);
		Assert.False(MainMenu.ponoviBlagoDrugiput);

		// Roll 52 pays 10000, so the save holds 2000 + 10000 = 12000 more; this OK closes the
		// treasure and the hub returns.
		NextRoll(52);
		Click(TryX, TryY);
		GameHost.Wait(2.3f);
		Assert.Contains("label \"10000 gold\"", GameHost.Look());
		Click(OkX, OkY);
		GameHost.Wait(0.2f);
		Assert.False(MainMenu.treasureOn);
		Assert.Equal(gold + 12000, Saved().gold);
		Assert.Contains("button btnStart", GameHost.Look());
	}

	[Fact]
	public void OptionsSwitchTheSoundAndShowAbout() {
		Fresh();
		// The point 576, 284 is the centre of the sound button's rect (503 + 147 / 2, 261 + 47 /
		// 2); the click turns zvuk off and draws the off texture in the same place.
		Click(OptionsX, OptionsY);
		Assert.True(MainMenu.optionsDlg);
		string screen = GameHost.Look();
		Assert.Contains("texture optPodlogaTxt (283,111,392,441)", screen);
		Assert.Contains("button optSndOnTxt (503,261,147,47)", screen);
		Assert.DoesNotContain("btnStart", screen);
		Click(576, 284);
		Assert.False(MainMenu.zvuk);
		Assert.Contains("button optSndOffTxt (503,261,147,47)", GameHost.Look());

		// Opens About at the options panel's rect; 467, 516 goes back to options with the sound
		// still off, and 482, 516 closes options.
		Click(478, 449);
		Assert.Contains("texture optAboutaTxt (283,111,392,441)", GameHost.Look());
		Click(467, 516);
		Assert.False(MainMenu.aboutDlg);
		Assert.Contains("button optSndOffTxt", GameHost.Look());
		Click(482, 516);
		Assert.False(MainMenu.optionsDlg);
		Assert.Contains("button btnStart", GameHost.Look());
		Assert.False(MainMenu.zvuk);
		MainMenu.zvuk = true;
	}

	[Fact]
	public void ChatIsSwitchedOffByItsToggleAndOnByEitherChatButton() {
		Fresh();
		// Turning chat off draws two empty chat fields; 250, 30 falls inside the first (x 12 to
		// 371, y 0 to 64) and turns chat back on.
		Assert.True(GameHost.Tap("ChatToggle"));
		Assert.False(MainMenu.ukljuciChat);
		string screen = GameHost.Look();
		Assert.Contains("button praznoPoljeChataTxt (12,0,359,64)", screen);
		Assert.Contains("button praznoPoljeChataTxt (800,40,98,84)", screen);
		Click(250, 30);
		Assert.True(MainMenu.ukljuciChat);
		Assert.DoesNotContain("praznoPoljeChataTxt", GameHost.Look());

		// The second chat button lies under Shop on the hub; it is free on the mode choice.
		GameHost.Tap("ChatToggle");
		Click(StartX, StartY);
		// The point 849, 82 lies inside the second field (x 800 to 898, y 40 to 124); it turns
		// chat on and leaves the mode choice open.
		Click(849, 82);
		Assert.True(MainMenu.ukljuciChat);
		Assert.True(MainMenu.menuGameMode);
	}

	[Fact]
	public void BoosterMedalsShowTheBoostersOwnedAcrossARestart() {
		Fresh();
		foreach (string medal in new[] { "Medal_coin", "Medal_head500", "Medal_score" })
			Assert.False(GameObject.Find(medal).GetComponent<SpriteRenderer>().enabled, medal);
		MainMenu.bonusHeadStartInt = 2;
		MainMenu.SaveVariables();
		// Zeroed after saving, so the 2 seen after the restart can only come from the save, and
		// only the head-start medal shows.
		MainMenu.bonusHeadStartInt = 0;
		Play.Restart();
		Assert.Equal(2, MainMenu.bonusHeadStartInt);
		Assert.True(GameObject.Find("Medal_head500").GetComponent<SpriteRenderer>().enabled);
		Assert.False(GameObject.Find("Medal_coin").GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void MusicPlaysFromTheStartAndFollowsTheSoundSwitch() {
		Fresh();
		// The music starts with the scene; switching zvuk off stops it at volume 0, and switching
		// it on restarts it at 1, each within 0.1 s.
		AudioSource music = GameObject.Find("w_muzika").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		MainMenu.zvuk = false;
		GameHost.Wait(0.1f);
		Assert.False(music.isPlaying);
		Assert.Equal(0f, music.volume);
		GameHost.Look();
		MainMenu.zvuk = true;
		GameHost.Wait(0.1f);
		Assert.True(music.isPlaying);
		Assert.Equal(1f, music.volume);
		Assert.Contains("sound w_muzika: muzika", GameHost.Look());
	}

	// ---- rules ----

	[Fact]
	public void LevelSelectLocksTheLevelsPastTheUnlockedOneAndShowsTheStarsWon() {
		Fresh();
		// Opens levels up to 7 and gives 3 stars to level 2 and 1 star to level 7, then saves and
		// reloads, so the level select reads these values from the save.
		MainMenu.unlockedLevel = 7;
		MainMenu.StarsInCampaign[2] = 3;
		MainMenu.StarsInCampaign[7] = 1;
		MainMenu.SaveVariables();
		Play.Restart();
		Click(StartX, StartY);
		Click(ModeX, CampaignY);
		string page1 = GameHost.Look();
		Assert.DoesNotContain("lockTxt", page1);
		Assert.Contains("texture Stars3Txt (348,357,55,37)", page1);

		// Page 2 holds levels 6 to 10: level 7 on the second tile is green with one star, level 8
		// on the third is red, and levels 8, 9 and 10 each draw a lock.
		Click(RightX, ArrowY);
		string page2 = GameHost.Look();
		Assert.Contains("label \"6\"", page2);
		Assert.Contains("texture camp_green (288,340,132,169)", page2);
		Assert.Contains("texture Stars1Txt (348,357,55,37)", page2);
		Assert.Contains("texture camp_red (426,340,132,169)", page2);
		Assert.Equal(3, page2.Split("texture lockTxt").Length - 1);

		// TileX[2], which is level 8, is locked and does not select; TileX[1] selects level 7 and
		// frames its tile.
		Click(TileX[2], TileY);
		Assert.NotEqual(8, MainMenu.selektovanMeni);
		Click(TileX[1], TileY);
		Assert.Equal(7, MainMenu.selektovanMeni);
		Assert.Contains("texture camp_frame (288,340,132,169)", GameHost.Look());

		for (int i = 0; i < 4; i++)
			Click(RightX, ArrowY);
		string page4 = GameHost.Look();
		Assert.Contains("label \"20\"", page4);
		Assert.Contains("button ico_boss (697,340,132,169)", page4);
	}

	/// <summary>
	/// Rows traced: a day away with streak 2 gives 3 and the button, and with streak 7 it stays 7;
	/// the same day leaves 4 with no button; two or nine days away reset it to 0.
	/// </summary>
	[Theory]
	[InlineData(1, 2, 3, true)]
	[InlineData(1, 7, 7, true)]
	[InlineData(0, 4, 4, false)]
	[InlineData(2, 5, 0, false)]
	[InlineData(9, 3, 0, false)]
	public void DailyStreakGrowsByADayToSevenAndRestartsAfterAMissedDay(int daysAgo, int streak, int expected, bool shown) {
		Fresh();
		ComeBackAfter(daysAgo, streak);
		Assert.Equal(expected, MainMenu.dailyReward);
		Assert.Equal(expected, Saved().dailyReward);
		Assert.Equal(DateTime.Now.Date, DateTime.Parse(Saved().lastVisit).Date);
		Assert.Equal(shown, GameHost.Look().Contains("button rewardBytton (330,390,306,60)"));
	}

	/// <summary>
	/// Each row fixes one roll and its prize: 14 and 15 lie on either side of the edge between 1500
	/// and 7500 gold. Power-up levels are checked as totals, which holds because Fresh zeroes them.
	/// </summary>
	[Theory]
	[InlineData(0, "Magnet Boost Upgrade", 0, 0, 0, 1, 0)]
	[InlineData(4, "Coin Boost Upgrade", 0, 0, 1, 0, 0)]
	[InlineData(14, "1500 gold", 1500, 0, 0, 0, 0)]
	[InlineData(15, "7500 gold", 7500, 0, 0, 0, 0)]
	[InlineData(49, "2000 gold", 2000, 0, 0, 0, 0)]
	[InlineData(54, "10000 gold", 10000, 0, 0, 0, 0)]
	[InlineData(61, "Coin Booster x 1", 0, 0, 0, 0, 1)]
	[InlineData(72, "Coin Booster x 2", 0, 0, 0, 0, 2)]
	[InlineData(75, "10 Power Cores", 0, 10, 0, 0, 0)]
	[InlineData(88, "50 Power Cores", 0, 50, 0, 0, 0)]
	[InlineData(99, "2 Power Cores", 0, 2, 0, 0, 0)]
	public void LotteryPrizeFollowsTheRollsBand(int roll, string prize, int gold, int cores, int packOfCoins, int magnet, int coinBoosters) {
		Fresh();
		int gold0 = MainMenu.variables.gold, cores0 = MainMenu.variables.powercores;
		MainMenu.ukljuciBlagoSad = true;
		GameHost.Wait(0.1f);
		NextRoll(roll);
		Click(TryX, TryY);
		GameHost.Wait(2.3f);
		Assert.Contains("label \"" + prize + "\"", GameHost.Look());
		Variables after = Saved();
		Assert.Equal(gold0 + gold, after.gold);
		Assert.Equal(cores0 + cores, after.powercores);
		Assert.Equal(packOfCoins, after.powerUpPackOfCoinsLevel);
		Assert.Equal(magnet, after.powerUpCoinMagnetLevel);
		Assert.Equal(coinBoosters, after.bonusCoinBoosterInt);
	}

	[Fact]
	public void SaveKeepsBoostersAchievementsCountersPictureAndStreak() {
		Fresh();
		MainMenu.bonusScoreBoosterInt = 1;
		MainMenu.bonusCoinBoosterInt = 2;
		MainMenu.coinsCollected = 345;
		MainMenu.bestDistance = 1200;
		MainMenu.pvpEarnings = 2500;
		MainMenu.minionsKilled = 77;
		MainMenu.playerPicture = 3;
		MainMenu.dailyReward = 4;
		MainMenu.achKill500minions = MainMenu.achMaxUpgradeChartChamp = true;
		MainMenu.SaveVariables();
		MainMenu.bonusScoreBoosterInt = MainMenu.bonusCoinBoosterInt = MainMenu.coinsCollected = MainMenu.bestDistance = 0;
		MainMenu.pvpEarnings = MainMenu.minionsKilled = MainMenu.dailyReward = 0;
		MainMenu.playerPicture = 10;
		MainMenu.achKill500minions = MainMenu.achMaxUpgradeChartChamp = false;
		Play.Restart();
		Assert.Equal(1, MainMenu.bonusScoreBoosterInt);
		Assert.Equal(2, MainMenu.bonusCoinBoosterInt);
		Assert.Equal(345, MainMenu.coinsCollected);
		Assert.Equal(1200, MainMenu.bestDistance);
		Assert.Equal(2500, MainMenu.pvpEarnings);
		Assert.Equal(77, MainMenu.minionsKilled);
		Assert.Equal(3, MainMenu.playerPicture);
		Assert.Equal(4, MainMenu.dailyReward);
		Assert.True(MainMenu.achKill500minions);
		Assert.True(MainMenu.achMaxUpgradeChartChamp);
	}
}
