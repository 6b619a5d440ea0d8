/*
 * Drives the hub's leaderboard, profiles, duel invites and the multiplayer race by clicks at fixed
 * screen positions. It then checks MainMenu's static fields, the lines GameHost.Look prints and
 * GameServer's answers. Every test starts from Play.Fresh. The race tests skip the hub and load
 * scene 2 through Race, with multiplayerScene and the stake set first, as an accepted duel does.
 * Gold starts at 19990, so a 500 stake shows as 19490 once taken and 20490 after a win.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The leaderboard, profiles, duels and the multiplayer race, through the hub's buttons and the game-server
/// stand-in (its other players: Marko online with 6000 gold, Jelena online with 200, Nikola offline).</summary>
public class SocialTests {
	// Hub buttons (MainMenu.cs), leaderboard rows (scroll view at y 120, rows 57 apart), dialogs.
	static void Leaderboard() { GameHost.Click(60, 320); GameHost.Wait(0.1f); }
	static void OwnProfile() { GameHost.Click(60, 450); GameHost.Wait(0.1f); }
	/// <summary>
	/// Rows start at y 140 and are 57 apart, so Row(1) clicks y 197, the second entry.
	/// </summary>
	static void Row(int i) { GameHost.Click(400, 140 + 57 * i); GameHost.Wait(0.1f); }
	/// <summary>
	/// Opens the duel from a shown profile, then clicks a stake button on a 75-pixel step from y
	/// 250: button 1 (y 325) is the 250 stake and button 2 (y 400) the 500 one.
	/// </summary>
	static void Duel(int stakeButton) {
		GameHost.Click(320, 250);
		GameHost.Click(270, 450);
		GameHost.Click(460, 250 + 75 * stakeButton);
		GameHost.Wait(0.1f);
	}

	static MainMenu Menu() {
		// The hub's MainMenu instance, for instance fields such as selectionScreen, shopGo and
		// pritisnutaStat.
		return (MainMenu)Object.FindObjectOfType(typeof(MainMenu));
	}

	static bool Shows(string line) {
		// True when any printed line starts with the text, so a label or button can be matched
		// without its coordinates.
		return GameHost.Look().Split('\n').Any(l => l.StartsWith(line));
	}

	static string[] Names() {
		// Usernames in the current playerList order, which is the ranking on the chosen tab.
		return MainMenu.playerList.Select(p => p.username).ToArray();
	}

	/// <summary>Scene 2 as an accepted duel loads it, with the stake chosen.</summary>
	static PlayerCtrl Race(int stake) {
		// Both are set before the load; gold already reads 19490 right after Race(500), so the
		// scene takes the stake as it starts.
		MainMenu.multiplayerScene = true;
		MainMenu.makeABet = stake;
		Engine.LoadScene(2);
		GameHost.Wait(0.1f);
		return GameObject.Find("_PLAYER").GetComponent<PlayerCtrl>();
	}

	static GameObject Private(PlayerCtrl pc, string field) {
		// Searches public and non-public instance fields and casts the value to GameObject; a
		// wrong field name ends in a null reference.
		return (GameObject)typeof(PlayerCtrl).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(pc);
	}

	// Jobs

	[Fact]
	public void LeaderboardOpensFromTheHubAndARowOpensThatPlayersProfile() {
		Play.Fresh();
		Leaderboard();
		// The board lists the three server players and the local one, and opening it selects the
		// local profile.
		Assert.Equal(new[] { "Nikola", "Marko", "Jelena", GameServer.Me }, Names());
		Assert.Equal(GameServer.Me, MainMenu.playerProfile.username);
		Assert.True(Shows("label \"Nikola\""));
		Assert.True(Shows("button plejerPodloga"));
		// The second entry is an online player, so the profile says Online and offers a duel.
		Row(1);
		Assert.Equal("Marko", MainMenu.playerProfile.username);
		Assert.True(Shows("label \"Name: Marko\""));
		Assert.True(Shows("label \"Online\""));
		Assert.True(Shows("button duelTxt"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void OwnProfileShowsTheGamesCountersAndTakesAnEarnedAchievementAsAvatar() {
		Play.Fresh();
		MainMenu.coinsCollected = 1234;
		MainMenu.minionsKilled = 512;
		// An earned achievement makes its avatar button selectable on the own profile.
		MainMenu.achKill500minions = true;
		OwnProfile();
		Assert.True(MainMenu.isPlayer);
		Assert.Equal(GameServer.Me, MainMenu.playerProfile.username);
		Assert.True(Shows("label \"Coins Collected: 1234\""));
		Assert.True(Shows("label \"Minions Killed: 512\""));
		Assert.True(Shows("button achievmentsTxt10 (90,170"));
		// The click at (555,435) takes the 500-minions achievement's avatar, 1; the close button
		// at (900,30) returns to the main menu.
		GameHost.Click(555, 435);
		Assert.Equal(1, MainMenu.playerPicture);
		GameHost.Click(900, 30);
		Assert.True(MainMenu.menuMain);
		// Reopening the board sends the profile up, so the server's row for the local player
		// carries the new avatar and the coin count.
		Leaderboard();
		Assert.Equal(1, MainMenu.playerList.Single(p => p.username == GameServer.Me).playerPicture);
		Assert.Equal(1234, MainMenu.playerList.Single(p => p.username == GameServer.Me).coinsCollected);
		// The restart brings back the stored 1, not the 10 set only in memory.
		MainMenu.playerPicture = 10;
		Play.Restart();
		Assert.Equal(1, MainMenu.playerPicture);
	}

	[Fact]
	public void AnAchievementBelowTheFirstThreeIsTakenAsAvatarAfterADragUpTheList() {
		Play.Fresh();
		MainMenu.achWind50Duels = true;
		OwnProfile();
		// The one earned achievement lies below the first three, so this click leaves
		// playerPicture at 10 until a swipe up scrolls the achievement under the same point.
		GameHost.Click(555, 540);
		Assert.Equal(10, MainMenu.playerPicture);
		GameHost.Swipe("up", new Vector2(685, 395));
		GameHost.Click(555, 540);
		Assert.Equal(3, MainMenu.playerPicture);
	}

	[Fact]
	public void AcceptedDuelGoesThroughTheSelectionToTheMultiplayerScene() {
		Play.Fresh();
		// Owning champion 0 and cart 0 lets the selection pass on to Confirm.
		MainMenu.variables.champions[0].Locked = 2;
		MainMenu.variables.vehicle[0].Locked = 2;
		Leaderboard();
		Row(1);
		Duel(2);
		Assert.True(MainMenu.odgovorNaInvite);
		Assert.True(MainMenu.odgovorNaInviteStaJeOdlucio);
		Assert.True(Shows("texture acceptedTxt"));
		Assert.True(Shows("label \"Marko\""));
		MainMenu menu = Menu();
		// The button of the accepted dialog hides the hub and opens the selection in multiplayer
		// mode, with the 500 stake.
		GameHost.Click(520, 480);
		GameHost.Wait(0.5f);
		Assert.True(menu.selectionScreen.activeSelf);
		Assert.False(menu.gameObject.activeSelf);
		Assert.True(MainMenu.multiplayerScene);
		Assert.Equal(500, MainMenu.makeABet);
		foreach (string button in new[] { "ChooseChampion", "ChooseCart", "Confirm" }) {
			Assert.True(GameHost.Tap(button));
			GameHost.Wait(1f);
		}
		// Confirm loads scene 2, and the stake is taken: 19990 − 500 = 19490.
		GameHost.Wait(3f);
		Assert.Equal(2, Engine.loadedLevel);
		Assert.Equal(19490, MainMenu.variables.gold);
	}

	[Fact]
	public void AnInviteArrivesInTheHubAndIsDeclinedOrAccepted() {
		Play.Fresh();
		// Waiting PingsBeforeInvite seconds plus two lets the server's invite arrive in the hub.
		GameHost.Wait(GameServer.PingsBeforeInvite + 2);
		Assert.True(MainMenu.invitedPlayer);
		Assert.Equal("Marko", MainMenu.invitedName);
		Assert.Equal(500, MainMenu.invitedValue);
		Assert.True(Shows("texture inviteTxt"));
		// The decline button at (570,450) clears invitedPlayer, and the hub's start button shows
		// again.
		GameHost.Click(570, 450);
		Assert.False(MainMenu.invitedPlayer);
		Assert.True(Shows("button btnStart"));
		// A second invite, with no stake, follows; the accept button at (390,450) opens the
		// selection in multiplayer mode with makeABet 0.
		GameHost.Wait(GameServer.PingsBeforeInvite + 2);
		Assert.Equal("Jelena", MainMenu.invitedName);
		Assert.Equal(0, MainMenu.invitedValue);
		MainMenu menu = Menu();
		GameHost.Click(390, 450);
		Assert.True(menu.selectionScreen.activeSelf);
		Assert.True(MainMenu.multiplayerScene);
		Assert.Equal(0, MainMenu.makeABet);
	}

	[Fact]
	public void MultiplayerRaceWonPaysTheStakeTwiceAndShowsThePedestal() {
		Play.Fresh();
		PlayerCtrl pc = Race(500);
		Assert.Equal(19490, MainMenu.variables.gold);
		// With the bots put back at z −80 and the finish moved to z 200, the racer arrives first.
		foreach (GameObject bot in pc.BotPlayer)
			bot.transform.position = new Vector3(bot.transform.position.x, bot.transform.position.y, -80f);
		GameObject.Find("FINISH_MP").transform.position = new Vector3(0.5f, 21.11f, 200f);
		// Runs the game until pobedioMP is set, for at most 40 s.
		Play.Until(() => pc.pobedioMP, 40);
		Assert.True(pc.pobedioMP);
		Assert.False(pc.izgubioMP);
		// A win pays the stake twice, 19490 + 1000 = 20490, and counts one duel and 500 earnings.
		Assert.Equal(20490, MainMenu.variables.gold);
		Assert.Equal(1, MainMenu.pvpDuel);
		Assert.Equal(500, MainMenu.pvpEarnings);
		GameHost.Wait(2f);
		// Two seconds after the win, the racer's cart model sits on the pedestal and the pedestal
		// camera is on.
		Assert.Same(GameObject.Find("PedestalCart").transform, Private(pc, "cartModel").transform.parent);
		Assert.True(pc.pedestalCamera.enabled);
		Assert.True(Shows("texture MpWonTxt"));
		// The click at (440,455) returns to scene 0; the restart shows the winnings were saved.
		GameHost.Click(440, 455);
		GameHost.Wait(0.5f);
		Assert.Equal(0, Engine.loadedLevel);
		Play.Restart();
		Assert.Equal(20490, MainMenu.variables.gold);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void MultiplayerRaceLostKeepsTheStake() {
		Play.Fresh();
		PlayerCtrl pc = Race(500);
		GameObject bot = pc.BotPlayer[0];
		// Bot 0 starts at z 60, ahead of the racer, so it reaches the moved finish first.
		bot.transform.position = new Vector3(bot.transform.position.x, bot.transform.position.y, 60f);
		GameObject.Find("FINISH_MP").transform.position = new Vector3(0.5f, 21.11f, 200f);
		Play.Until(() => pc.izgubioMP, 40);
		Assert.True(pc.izgubioMP);
		Assert.True(bot.GetComponent<PlayerCtrl>().pobedioMP);
		Assert.False(pc.pobedioMP);
		GameHost.Wait(2f);
		// The pedestal holds the winning bot's cart, not the racer's.
		Assert.Same(GameObject.Find("PedestalCart").transform, Private(bot.GetComponent<PlayerCtrl>(), "cartModel").transform.parent);
		GameHost.Wait(3f);
		Assert.True(Shows("texture MpLossTxt"));
		GameHost.Tap("QuitMP");
		GameHost.Wait(0.5f);
		Assert.Equal(0, Engine.loadedLevel);
		Play.Restart();
		// After the restart, gold stays at 19490: the stake taken at the start is not returned,
		// and no duel is counted.
		Assert.Equal(19490, MainMenu.variables.gold);
		Assert.Equal(0, MainMenu.pvpDuel);
	}

	// Rules

	[Fact]
	public void LeaderboardRanksByTheChosenTab() {
		Play.Fresh();
		// With bestDistance 4000, the local player ranks second on tab 1 and last on the other
		// tabs.
		MainMenu.bestDistance = 4000;
		Leaderboard();
		float[] tabs = { 460, 570, 675, 785 };
		string[][] order = {
			new[] { "Nikola", "Marko", "Jelena", GameServer.Me },
			new[] { "Jelena", GameServer.Me, "Marko", "Nikola" },
			new[] { "Nikola", "Marko", "Jelena", GameServer.Me },
			new[] { "Nikola", "Marko", "Jelena", GameServer.Me },
		};
		// Going from the last tab back to the first, each click must set pritisnutaStat, reorder
		// the list and renumber the ranks from 1.
		for (int tab = 3; tab >= 0; tab--) {
			GameHost.Click(tabs[tab], 100);
			GameHost.Wait(0.1f);
			Assert.Equal(tab, Menu().pritisnutaStat);
			Assert.Equal(order[tab], Names());
			Assert.Equal(new[] { 1, 2, 3, 4 }, MainMenu.playerList.Select(p => p.rank).ToArray());
		}
	}

	[Fact]
	public void StakeIsGatedOnGold() {
		Play.Fresh();
		MainMenu.variables.gold = 300;
		// The hub's bet button at (60,180) opens the stake choice in multiplayer mode.
		GameHost.Click(60, 180);
		Assert.True(MainMenu.betting);
		Assert.True(MainMenu.multiplayerScene);
		// The 500 stake with only 300 gold closes the choice and shows the go-to-shop dialog,
		// which (360,300) dismisses. The 250 stake fits and opens the selection.
		GameHost.Click(460, 400);
		MainMenu menu = Menu();
		Assert.True(menu.shopGo);
		Assert.False(MainMenu.betting);
		Assert.True(Shows("texture shopGoTxt"));
		GameHost.Click(360, 300);
		Assert.False(menu.shopGo);
		GameHost.Click(60, 180);
		GameHost.Click(460, 325);
		Assert.Equal(250, MainMenu.makeABet);
		Assert.True(menu.selectionScreen.activeSelf);

		Play.Fresh();
		MainMenu.variables.gold = 300;
		Leaderboard();
		Row(1);
		// In a duel, the same 500 stake keeps betInvite up and sends no invite; picking 250 sends
		// it with that value.
		Duel(2);
		Assert.True(MainMenu.betInvite);
		Assert.False(MainMenu.odgovorNaInvite);
		GameHost.Click(460, 325);
		GameHost.Wait(0.1f);
		Assert.True(MainMenu.odgovorNaInvite);
		Assert.Equal(250, MainMenu.invitedValue);
	}

	[Fact]
	public void InvitedPlayersAnswerByTheirGoldAndPresence() {
		Play.Fresh();
		Leaderboard();
		Row(2);
		Assert.Equal("Jelena", MainMenu.playerProfile.username);
		// This player has 200 gold, below the 500 stake, and declines; closing the answer leaves
		// the hub showing.
		Duel(2);
		Assert.False(MainMenu.odgovorNaInviteStaJeOdlucio);
		Assert.True(Shows("texture notAcceptedTxt"));
		GameHost.Click(520, 480);
		Assert.False(MainMenu.odgovorNaInvite);
		Assert.True(Menu().gameObject.activeSelf);
		// An online player accepts a stake within their gold, 0 or 2500 here; the offline one
		// refuses.
		Assert.True(GameServer.Invite("Jelena", 0));
		Assert.True(GameServer.Invite("Marko", 2500));
		Assert.False(GameServer.Invite("Nikola", 0));
		GameHost.Click(900, 30);
		Leaderboard();
		// Row 0 is the offline player, whose profile shows no duel button.
		Row(0);
		Assert.Equal("Nikola", MainMenu.playerProfile.username);
		Assert.True(Shows("label \"Offline\""));
		Assert.False(Shows("button duelTxt"));
	}

	[Fact]
	public void ServerKeepsItsPlayersAndTheUploadedRecordInTheDataFolder() {
		Play.Fresh();
		MainMenu.pvpDuel = 60;
		Leaderboard();
		// The server keeps one tab-separated key=value line per player in server-players.txt, and
		// the local player's line carries the pvpDuel just set.
		string[] lines = System.IO.File.ReadAllLines(System.IO.Path.Combine(Application.persistentDataPath, "server-players.txt"));
		Assert.Equal(4, lines.Length);
		Assert.Contains(lines, l => l.StartsWith("username=" + GameServer.Me + "\t") && l.Contains("\tpvpDuel=60\t"));
		// On the tab at x 675, 60 duels put the local player first.
		GameHost.Click(675, 100);
		GameHost.Wait(0.1f);
		Assert.Equal(GameServer.Me, Names()[0]);
	}

	[Fact]
	public void AnAbilityAimedByTappingABotHitsIt() {
		Play.Fresh();
		PlayerCtrl pc = Race(0);
		GameHost.Wait(6f);
		PlayerCtrl bot = pc.BotPlayer[0].GetComponent<PlayerCtrl>();
		// After six seconds of race, the bot is placed 25 ahead on z at a fixed x.
		bot.transform.position = new Vector3(2.496704f, bot.transform.position.y, 25f);
		// The track's obstacles are taken away, so none stands between the camera and the bot.
		foreach (KretanjeObjekata k in Engine.Active<KretanjeObjekata>().ToList())
			k.gameObject.SetActive(false);
		// The click at (50,560) readies the ability, and a click on the bot's screen point aims
		// it. The y is flipped because WorldToScreenPoint counts from the bottom while clicks
		// count from the top.
		GameHost.Click(50, 560);
		GameHost.Wait(0.1f);
		Vector3 at = pc.MainCamera.WorldToScreenPoint(bot.transform.position + Vector3.up * 0.5f);
		GameHost.Click(at.x, Screen.height - at.y);
		Assert.Same(bot.gameObject, pc.Target);
		float hp = bot.hp;
		// Play.Until reports whether the condition came true within 3 s.
		Assert.True(Play.Until(() => bot.hp < hp, 3f));
		// The near hit lands once.
		hp = bot.hp;
		GameHost.Wait(0.5f);
		Assert.Equal(hp, bot.hp);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ASlowdownOnTopOfAnotherLeavesTheRacerAtItsSpeedWhenBothEnd() {
		Play.Fresh();
		PlayerCtrl pc = Race(0);
		GameHost.Wait(12f);
		// The bots far behind: the racer ahead of them speeds up by itself, a little.
		foreach (GameObject bot in pc.BotPlayer)
			bot.transform.position = new Vector3(bot.transform.position.x, bot.transform.position.y, -80f);
		GameHost.Wait(0.1f);
		// The speed at this moment is the value the racer must return to.
		float speed = pc.speed;
		// The Demon Lord's second ability slows by 15% for 1.5 s, each hit.
		pc.PrimenaPasiva(Passive.DL_A2_DOT_SlowDown, 0f);
		GameHost.Wait(0.5f);
		pc.PrimenaPasiva(Passive.DL_A2_DOT_SlowDown, 0f);
		Assert.True(pc.speed < speed);
		// The second ends 2 s after the first began.
		GameHost.Wait(1.6f);
		// The wait ends 2.1 s after the first hit, when both slowdowns are over. The speed must be
		// back within 1 above the base, allowing for the racer's own small speed-up.
		Assert.InRange(pc.speed, speed, speed + 1f);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AMadScientistBotBlocksThePlayersAbilitiesNearby() {
		Play.Fresh();
		MainMenu.variables.chosenVehicle = 2;
		PlayerCtrl pc = Race(0);
		// With chosenVehicle set to 2 before the race, bot 2 has passivePreventingAbillities.
		PlayerCtrl bot = pc.BotPlayer[2].GetComponent<PlayerCtrl>();
		Assert.True(bot.passivePreventingAbillities);
		bot.transform.position = new Vector3(bot.transform.position.x, bot.transform.position.y, 5f);
		// With the bot moved to z 5 and AbillitiesTimer sent to it, the racer must be blocked and
		// the bot's particle shown.
		bot.gameObject.Send("AbillitiesTimer");
		GameHost.Wait(0.1f);
		Assert.True(pc.preventingAbillities);
		Assert.True(Private(bot, "preventingAbillitiesParticlePojava").activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AnAutoAttackLaserInTheMultiplayerRacePassesNoHitToWhatIsNoRacer() {
		Play.Fresh();
		PlayerCtrl pc = Race(0);
		GameHost.Wait(6f);
		// A plain box with no PlayerCtrl, 12 ahead; both auto-attack effects spawned 6 ahead must
		// reach it without logging an error.
		GameObject box = new GameObject("box");
		box.AddComponent<BoxCollider>().size = new Vector3(4f, 4f, 1f);
		box.transform.position = pc.transform.position + new Vector3(0f, 0f, 12f);
		Object.Instantiate(pc.GY_AA_Laser, pc.transform.position + new Vector3(0f, 0f, 6f), Quaternion.identity);
		Object.Instantiate(pc.VK_AA, pc.transform.position + new Vector3(0f, 0f, 6f), Quaternion.identity);
		GameHost.Wait(0.3f);
		Assert.Empty(Engine.errors);
	}
}
