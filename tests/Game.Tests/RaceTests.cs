using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The single-player race (scene 1), one job a test, driven by clicks, swipes and waits.</summary>
public class RaceTests {
	/// <summary>The race loaded again, as after a change the menu would have made before it.</summary>
	static PlayerCtrl Again() {
		Engine.LoadScene(1);
		GameHost.Wait(GameHost.FrameTime);
		return GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
	}

	/// <summary>A press at a point of PlayerCtrl's 900x600 GUI.</summary>
	static void Press(float x, float y) {
		GameHost.Click(x * Screen.width / 900f, y * Screen.height / 600f);
	}

	/// <summary>A press where the racer's camera sees the object (once nothing stands in front of it).</summary>
	static void TapOn(GameObject go) {
		Vector3 screen = Vector3.zero;
		Assert.True(Play.Until(() => MouseEvents.ScreenPointOf(go, out screen), 1f), go.name + " is not on screen");
		GameHost.Click(screen.x, Screen.height - screen.y);
	}

	/// <summary>The active scene objects of that name.</summary>
	static GameObject[] Active(string name) {
		return Engine.SceneObjects().Where(g => g.activeInHierarchy && g.name == name).ToArray();
	}

	/// <summary>The nearest active obstacle of that name ahead of the racer, in its lane (1-4).</summary>
	static GameObject Ahead(string name, int lane) {
		return Active(name).Where(g => g.transform.position.z > 0f && Mathf.Abs(g.transform.position.x - Lane(lane)) < 0.5f)
			.OrderBy(g => g.transform.position.z).FirstOrDefault();
	}

	/// <summary>One swipe toward the lane (1-4), if the racer is not in it.</summary>
	static void Steer(PlayerCtrl pc, int lane) {
		if (lane != pc.Sina)
			GameHost.Swipe(lane < pc.Sina ? "left" : "right");
	}

	/// <summary>Waits for a minion or big minion between near and far ahead (z), and returns it.</summary>
	static GameObject MinionAhead(float near, float far, int notInLane = 0) {
		GameObject found = null;
		Assert.True(Play.Until(() => (found = Engine.SceneObjects().FirstOrDefault(g => g.activeInHierarchy
			&& (g.tag == "minion" || g.tag == "bigminion") && g.transform.position.z > near && g.transform.position.z < far
			&& LaneOf(g) != notInLane)) != null, 30f));
		return found;
	}

	static double HP(GameObject minion) {
		return minion.GetComponent<Ai_Minion>() ? minion.GetComponent<Ai_Minion>().HP : minion.GetComponent<Ai_BigMinion>().HP;
	}

	static int LaneOf(GameObject minion) {
		return minion.GetComponent<Ai_Minion>() ? minion.GetComponent<Ai_Minion>().sina : minion.GetComponent<Ai_BigMinion>().sina;
	}

	/// <summary>Whether the last frame drew that texture or text.</summary>
	static bool Drawn(string content) {
		return GUI.draws.Any(d => d.content == content);
	}

	/// <summary>Waits until neither ability button shows pressed (a pending target pick holds the other back).</summary>
	static void Ready() {
		Assert.True(Play.Until(() => !Drawn("ButtonApressedWithGlow") && !Drawn("ButtonBpressed"), 8f));
	}

	// PlayerCtrl's buttons (900x600): ability A, ability B, the ultimate, quit, the back view.
	static void A() { Press(50f, 525f); }
	static void B() { Press(845f, 524f); }
	static void Ultimate() { Press(670f, 31f); }
	static void Quit() { Press(860f, 300f); }
	static void BackView() { Press(860f, 370f); }

	/// <summary>A power-up as MissionControl puts one out, here a little ahead of the racer in its lane; the run
	/// brings it to the cart.</summary>
	static void Take(PlayerCtrl pc, GameObject powerUp) {
		UnityEngine.Object taken = UnityEngine.Object.Instantiate(powerUp, pc.transform.position + new Vector3(0f, 2f, 6f), Quaternion.Euler(0f, 180f, 0f));
		Assert.True(Play.Until(() => taken == null, 2f));
	}

	static float Lane(int lane) {
		return -5.567297f + (lane - 1) * 4.032001f;
	}

	[Fact]
	public void CountdownHoldsTheCartThenItLaunchesOnATrackLaidAheadFromThePools() {
		PlayerCtrl pc = Play.Race(2);
		GameHost.Wait(1f);
		Assert.Equal(0f, pc.speed);
		Assert.Contains("texture startTxt", GameHost.Look());
		Assert.True(Play.Until(() => pc.speed > 30f, 5f));
		Assert.Contains("sound _PLAYER: Snd_SpeedBoost", GameHost.Look());
		// Four segments end to end: the first from "levels", the next from the level's own pool.
		KretanjeObjekata[] track = Engine.Active<KretanjeObjekata>().OrderBy(k => k.transform.position.z).ToArray();
		Assert.Equal(new[] { "levels", "levelsTime", "levelsTime", "levelsTime" }, track.Select(k => k.name));
		GameObject first = track[0].gameObject;
		Assert.True(Play.Until(() => !first.activeSelf, 20f));
		// The segment left behind went back to its pool and a new one was laid four lengths ahead of it.
		track = Engine.Active<KretanjeObjekata>().OrderBy(k => k.transform.position.z).ToArray();
		Assert.Equal(4, track.Length);
		Assert.All(track, k => Assert.Equal("levelsTime", k.name));
		Assert.InRange(track[3].transform.position.z - track[0].transform.position.z, 418f, 419f);
		Assert.InRange(pc.speed, 14f, 40f);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SwipesChangeLaneJumpDuckAndTakeTheAirJumperPastTheObstaclesOfFreeRide() {
		// Free ride with obstacles (mode 3): every segment holds a jump (lane 1), an air jumper (lane 3) and a duck
		// bar (lane 4).
		PlayerCtrl pc = Play.Race(2, 3);
		GameHost.Swipe("left");
		GameHost.Wait(0.5f);
		Assert.Equal(1, pc.Sina);
		Assert.Equal(Lane(1), pc.transform.position.x, 3);
		GameObject jump = Ahead("jump", 1);
		Assert.True(Play.Until(() => jump.transform.position.z < 7f, 10f));
		GameHost.Swipe("up");
		Assert.True(pc.skocioGore);
		GameHost.Wait(0.6f);
		Assert.True(jump.transform.position.z < -2f);
		Assert.Equal(pc.basheHp, pc.hp);
		GameHost.Swipe("right");
		GameHost.Wait(0.3f);
		GameHost.Swipe("right");
		Assert.True(Play.Until(() => pc.skocioAirJump, 3f));
		Assert.Equal(3, pc.Sina);
		Assert.True(Play.Until(() => !pc.skocioAirJump, 4f));
		GameHost.Swipe("right");
		GameObject duck = Ahead("duck", 4);
		Assert.True(Play.Until(() => duck.transform.position.z < 7f, 10f));
		GameHost.Swipe("down");
		Assert.True(pc.sageoSe);
		GameHost.Wait(0.6f);
		Assert.True(duck.transform.position.z < -2f);
		Assert.Equal(pc.basheHp, pc.hp);
		// The next bar, not ducked, costs a third of the health.
		GameHost.Look();
		Assert.True(Play.Until(() => pc.hp < pc.basheHp, 10f));
		Assert.Equal(pc.basheHp * 2f / 3f, pc.hp, 1);
		Assert.Contains("animation Plejer: ZakacioPrepreku", GameHost.Look());
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void MinionsComeAndShootDieOnContactAndABigOnesArrowIsAnsweredByASwipe() {
		// Survive (level 3): minions and big minions come every 2 s, up to seven.
		PlayerCtrl pc = Play.Race(3);
		float hp = pc.hp;
		Assert.True(Play.Until(() => pc.hp < hp, 30f));
		Vehicle cart = MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle];
		Assert.Equal(hp - (float)pc.minjonDamageBase * (100 - (cart.Armor - 8) * 2) / 100f, pc.hp, 2);
		Assert.InRange(pc.brojMinjona, 1, 7);
		Ai_BigMinion big = null;
		Assert.True(Play.Until(() => (big = Engine.Active<Ai_BigMinion>().FirstOrDefault(m => m.transform.position.z > 30f)) != null, 30f));
		Assert.True(Play.Until(() => { Steer(pc, big.sina); return pc.QTE; }, 20f));
		Assert.Equal(0.1f, Time.timeScale);
		string arrow = pc.smerQTE < 1f ? "left" : pc.smerQTE < 2f ? "right" : pc.smerQTE < 3f ? "up" : "down";
		Assert.Contains("texture arrow" + char.ToUpper(arrow[0]) + arrow.Substring(1), GameHost.Look());
		int crashed = pc.minionsCrashed;
		GameHost.Swipe(arrow);
		Assert.False(pc.QTE);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, big.HP);
		Assert.Equal(crashed + 1, pc.minionsCrashed);
		Ai_Minion small = Engine.Active<Ai_Minion>().Where(m => m.transform.position.z > 20f).OrderBy(m => m.transform.position.z).First();
		GameHost.Look();
		Assert.True(Play.Until(() => { Steer(pc, small.sina); return small.HP <= 0; }, 20f));
		Assert.Contains("animation Plejer: Udar_Minjona", GameHost.Look());
		Assert.True(pc.minionsCrashed > crashed + 1);
		Assert.True(Play.Until(() => !small.gameObject.activeSelf, 1f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AMinionLeftFarBehindGoesBackToItsPoolWithoutItsFireAndNoLongerTheTarget() {
		PlayerCtrl pc = Play.Race(3, 1, 0);
		GameObject minion = MinionAhead(40f, 80f);
		A();
		TapOn(minion);
		Assert.True(Play.Until(() => HP(minion) < 99, 3f));
		// The axe's own explosion is gone by then; the fire of the damage stays.
		GameHost.Wait(0.6f);
		Transform animating = minion.GetComponent<Ai_Minion>() ? minion.GetComponent<Ai_Minion>().AnimatingMinjon.transform
			: minion.GetComponent<Ai_BigMinion>().AnimatingMinjon.transform;
		Assert.True(animating.childCount > 0);
		Assert.Same(minion, pc.Target);
		minion.transform.position = new Vector3(minion.transform.position.x, minion.transform.position.y, -101f);
		GameHost.Wait(0.1f);
		Assert.False(minion.activeSelf);
		Assert.Equal(0, animating.childCount);
		Assert.Null(pc.Target);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void VikingThrowsTheAxeShieldsHimselfAndLeapsOnATappedMinion() {
		PlayerCtrl pc = Play.Race(3, 1, 0);
		GameObject minion = MinionAhead(40f, 80f);
		double hp = HP(minion);
		Ai_Minion[] others = Engine.Active<Ai_Minion>().Where(m => m.gameObject != minion).ToArray();
		double[] before = others.Select(m => m.HP).ToArray();
		A();
		TapOn(minion);
		Assert.Same(minion, pc.Target);
		Assert.True(Play.Until(() => HP(minion) < hp, 3f));
		Assert.Equal(hp - 110, HP(minion), 1);
		// His passive: the axe's hit splashes every other minion within 35.
		int splashed = 0;
		for (int i = 0; i < others.Length; i++)
			if (Vector3.Distance(others[i].transform.position, minion.transform.position) < 35f) {
				Assert.Equal(before[i] - 110, others[i].HP, 1);
				splashed++;
			}
		Assert.True(splashed > 0);
		B();
		Assert.True(pc.neunistivostVikinga);
		Assert.True(Play.Until(() => !pc.neunistivostVikinga, 3f));
		// The leap reaches only 30 ahead.
		minion = MinionAhead(15f, 29f);
		Ultimate();
		TapOn(minion);
		Assert.Equal(0f, pc.ultimateEnergy);
		Assert.True(Play.Until(() => HP(minion) <= 0, 2f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void DesperadoLassoesAMinionShootsATappedOneAndFiresBothWays() {
		PlayerCtrl pc = Play.Race(3, 1, 1);
		GameObject minion = MinionAhead(40f, 60f);
		B();
		TapOn(minion);
		// The lasso catches it and pulls the cart after it until they meet.
		Assert.True(Play.Until(() => pc.lasoAkcija, 3f));
		Assert.Same(minion, pc.uhvaceniLasomObjekt);
		Assert.True(Play.Until(() => HP(minion) <= 0, 5f));
		Assert.True(Play.Until(() => !pc.lasoAkcija, 1f));
		Ready();
		minion = MinionAhead(40f, 80f);
		double hp = HP(minion);
		A();
		TapOn(minion);
		Assert.True(Play.Until(() => HP(minion) <= hp - 55, 3f));
		// The shots keep coming at the target for 7 s.
		Assert.True(Play.Until(() => HP(minion) <= hp - 110, 3f));
		Ready();
		Ultimate();
		Assert.True(Play.Until(() => Active("DS_UL_FrontBackShot(Clone)").Length > 0 && Active("DS_UL_FrontBackShotDesna(Clone)").Length > 0, 3f));
		Assert.True(Play.Until(() => pc.ultimateEnergy == 0f, 3f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void RomanThrowsTheSpearMarksAMinionWithGoldAndRagesForTenSeconds() {
		PlayerCtrl pc = Play.Race(3, 1, 2);
		GameObject minion = MinionAhead(40f, 80f);
		double hp = HP(minion);
		A();
		TapOn(minion);
		Assert.True(Play.Until(() => HP(minion) < hp, 3f));
		Assert.Equal(hp - 120, HP(minion), 1);
		Ready();
		minion = MinionAhead(40f, 60f);
		B();
		TapOn(minion);
		Assert.True(Play.Until(() => HP(minion) <= 0, 4f));
		GameHost.Wait(3.6f);
		int power = pc.statsPower;
		Ultimate();
		Assert.Equal(power + (int)(power * 0.2f), pc.statsPower);
		GameHost.Wait(9f);
		Assert.Equal(power + (int)(power * 0.2f), pc.statsPower);
		Assert.True(Play.Until(() => pc.statsPower == power, 2f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void DemonLordBurnsTappedMinionsAndRaisesPillarsInEveryLane() {
		PlayerCtrl pc = Play.Race(3, 1, 3);
		GameObject minion = MinionAhead(40f, 80f);
		double hp = HP(minion);
		A();
		TapOn(minion);
		Assert.True(Play.Until(() => HP(minion) < hp, 3f));
		Assert.Equal(hp - 100, HP(minion), 1);
		// The burn: a tenth of the hit each second, for 3 s.
		GameHost.Wait(1.05f);
		Assert.Equal(hp - 110, HP(minion), 1);
		Ready();
		minion = MinionAhead(40f, 60f);
		hp = HP(minion);
		B();
		TapOn(minion);
		Assert.True(Play.Until(() => HP(minion) <= hp - 50, 3f));
		Ultimate();
		Assert.True(Play.Until(() => Active("DL_UltimatePillars(Clone)").Length == 6, 3f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void GaiaTeleportsToATappedLaneFiresMissilesAndBeamsDownALane() {
		PlayerCtrl pc = Play.Race(3, 1, 4);
		GameHost.Wait(4f);
		A();
		GameObject lane3 = null;
		Assert.True(Play.Until(() => (lane3 = GameObject.Find("Sina3")) != null, 1f));
		TapOn(lane3);
		Assert.True(Play.Until(() => pc.Sina == 3, 1f));
		Assert.Equal(Lane(3), pc.transform.position.x, 3);
		Ready();
		GameObject minion = MinionAhead(40f, 60f);
		double hp = HP(minion);
		B();
		TapOn(minion);
		Assert.True(Play.Until(() => HP(minion) < hp, 3f));
		GameHost.Wait(1.7f);
		// One in another lane: a minion ahead in the racer's lane steps aside.
		minion = MinionAhead(40f, 80f, pc.Sina);
		Ultimate();
		GameObject lane = null;
		Assert.True(Play.Until(() => (lane = GameObject.Find("Sina" + LaneOf(minion))) != null, 1f));
		TapOn(lane);
		Assert.True(Play.Until(() => HP(minion) <= 0, 3f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void MadScientistFiresStraightOffLinksAMinionForHealthAndOverloadsThemAll() {
		PlayerCtrl pc = Play.Race(3, 1, 5);
		GameHost.Wait(4f);
		A();
		Assert.True(Play.Until(() => Active("SC_A1_GreenRay(Clone)").Length > 0, 2f));
		// The shot's animation runs 3.4 s; no other ability starts before it ends.
		GameHost.Wait(3.4f);
		GameObject minion = MinionAhead(40f, 60f);
		double hp = HP(minion);
		pc.hp = pc.basheHp / 2f;
		B();
		TapOn(minion);
		// The link takes its damage from the minion and gives it to the scientist.
		float last = pc.hp, healed = 0f;
		Assert.True(Play.Until(() => { healed = pc.hp - last; last = pc.hp; return healed > 0f; }, 3f));
		Assert.Equal(130f, healed, 1);
		Assert.True(HP(minion) <= hp - 130);
		Ready();
		MinionAhead(20f, 100f);
		Ultimate();
		Assert.True(Play.Until(() => pc.OHM3G4, 3f));
		GameHost.Wait(0.1f);
		Assert.All(Engine.Active<Ai_Minion>().Where(m => m.transform.position.z > 0f), m => Assert.True(m.HP <= 0));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void CartsGiveTheirPassives() {
		// The Viking cart heals 2 % a second in the free modes.
		PlayerCtrl pc = Play.Race(2, 3);
		GameHost.Wait(2f);
		pc.hp = pc.basheHp / 2f;
		GameHost.Wait(1f);
		Assert.Equal(pc.basheHp * 0.52f, pc.hp, 1);
		// The Roman cart takes 35 % off a jump bar's hit (level 2: the first segment's bar stands in lane 1).
		Play.Race(2);
		MainMenu.variables.chosenVehicle = 2;
		pc = Again();
		GameHost.Swipe("left");
		Assert.True(Play.Until(() => pc.hp < pc.basheHp, 15f));
		Assert.Equal(pc.basheHp - pc.basheHp / 3f * 0.65f, pc.hp, 1);
		// The Demon Lord cart burns a minion that comes within 8.
		Play.Race(3);
		MainMenu.variables.chosenVehicle = 3;
		pc = Again();
		Ai_Minion minion = null;
		Assert.True(Play.Until(() => (minion = Engine.Active<Ai_Minion>().FirstOrDefault(m => m.transform.position.z > 8f && m.transform.position.z < 20f)) != null, 30f));
		double hp = minion.HP;
		Assert.True(Play.Until(() => minion.pustenDemonBurn, 3f));
		Assert.Equal(hp - 130f * pc.speed / 10f * 0.03f, minion.HP, 0);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TheMadScientistCartHoldsTheMinionsShotsForFiveSecondsFromTwentyIn() {
		Play.Race(3);
		MainMenu.variables.chosenVehicle = 5;
		PlayerCtrl pc = Again();
		Assert.True(Play.Until(() => Active("Laser(Clone)").Length > 0, 20f));
		Assert.False(pc.preventingAbillitiesTimer);
		Assert.True(Play.Until(() => pc.preventingAbillitiesTimer, 20f));
		HashSet<GameObject> shots = new HashSet<GameObject>(Active("Laser(Clone)"));
		Assert.False(Play.Until(() => Active("Laser(Clone)").Any(l => !shots.Contains(l)), 4.9f));
		// A shot held back goes once the window closes.
		Assert.True(Play.Until(() => Active("Laser(Clone)").Any(l => !shots.Contains(l)), 1f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void PowerUpsGiveEnergyCoresHealthCoinsAShieldAMagnetDamageAndSpeedForTheirTime() {
		// Free ride with obstacles (mode 3), in lane 2, clear of them.
		PlayerCtrl pc = Play.Race(2, 3);
		MainMenu.powerUpCoinMagnetLevel = 1;
		GameHost.Wait(1f);
		pc.ultimateEnergy = 0f;
		Take(pc, pc.powerUpUltimateBoost);
		Assert.Equal(20f, pc.ultimateEnergy);
		Assert.True(pc.ukljuciUltiBoost);
		int cores = MainMenu.variables.powercores;
		Take(pc, pc.ObjectPowerCore);
		Assert.Equal(cores + 1, MainMenu.variables.powercores);
		Assert.Equal(1, pc.pickedUpPowerCores);
		pc.hp = pc.basheHp / 2f;
		Take(pc, pc.powerUpHeal);
		Assert.Equal(pc.basheHp * 5f / 6f, pc.hp, 1);
		int coins = MainMenu.coins;
		Take(pc, pc.powerUpPackOfCoins);
		Assert.Equal(coins + 15, MainMenu.coins);
		Take(pc, pc.powerUpShield);
		Assert.True(pc.puShield);
		Take(pc, pc.powerUpDamageIncrease);
		Assert.True(pc.puDamageIncrease);
		Take(pc, pc.powerUpCoinMagnet);
		Assert.True(pc.puCoinMagnet);
		// The magnet pulls in a coin from another lane.
		int gold = MainMenu.variables.gold;
		GameObject coin = PullManager.GetPull("coins").PullObject(new Vector3(Lane(4), pc.transform.position.y + 2f, 30f), Vector3.zero, false);
		Assert.True(Play.Until(() => MainMenu.variables.gold == gold + 2, 3f));
		Assert.True(Play.Until(() => !coin.activeSelf, 1f));
		float speed = pc.speed;
		Take(pc, pc.powerUpSpeedBoost);
		Assert.True(pc.speed > speed * 1.09f);
		// Ten seconds in, the energy boost, the shield and the damage end; the magnet, at its level 1, lasts 15 s.
		GameHost.Wait(9f);
		Assert.False(pc.ukljuciUltiBoost);
		Assert.False(pc.puShield);
		Assert.False(pc.puDamageIncrease);
		Assert.True(pc.puCoinMagnet);
		Assert.True(Play.Until(() => !pc.puCoinMagnet, 6f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ShopBoostersGiveAHeadStartAndDoubleTheCoinsForMinions() {
		// Free ride with obstacles (mode 3), with a head start bought in the shop.
		Play.Race(2, 3);
		MainMenu.bonusHeadStartInt = 1;
		PlayerCtrl pc = Again();
		GameHost.Wait(0.5f);
		Assert.Equal(0, MainMenu.bonusHeadStartInt);
		Assert.True(Drawn("headStartTxt"));
		Assert.True(pc.speed >= 110f);
		Assert.True(Play.Until(() => !MainMenu.bonusHeadStart, 40f));
		Assert.True(pc.brojPredjenihMetara > 4000f);
		Assert.True(pc.speed < 20f);
		Assert.True(pc.neunistivostPosleHeadStarta);
		Assert.True(Play.Until(() => !pc.neunistivostPosleHeadStarta, 3.1f));
		// Free ride with minions (mode 2), with a coin booster: a minion pays 6 coins, not 3.
		Play.Race(2, 2);
		MainMenu.bonusCoinBoosterInt = 1;
		Again();
		GameHost.Wait(0.5f);
		Assert.True(Drawn("coinBoosterTxt"));
		int coins = MainMenu.coins;
		Assert.True(Play.Until(() => MainMenu.coins != coins, 30f));
		Assert.Equal(coins + 6, MainMenu.coins);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void DeathStopsTheRideAPowerCoreRevivesAndTheNextReviveCostsTwo() {
		// Free ride with minions (mode 2), in lane 1, where a jump bar stands in every segment.
		PlayerCtrl pc = Play.Race(2, 2);
		MainMenu.variables.powercores = 1;
		GameHost.Swipe("left");
		GameHost.Wait(1f);
		// Its board: the distance, the coins and the minions crashed.
		Assert.True(Drawn("uiFreewithBotsGold") && Drawn("minionEkranPodloga"));
		Assert.True(Play.Until(() => pc.gameOver, 60f));
		GameHost.Wait(0.1f);
		Assert.Equal(0f, pc.speed);
		Assert.True(Drawn("gameOverPozadina"));
		Assert.True(Drawn("brojReviveTxt0"));
		Press(479f, 272f);
		Assert.False(pc.gameOver);
		Assert.Equal(0, MainMenu.variables.powercores);
		Assert.Equal(pc.basheHp, pc.hp);
		Assert.True(pc.trajanjeRevive);
		Assert.True(Play.Until(() => pc.gameOver, 60f));
		GameHost.Wait(0.1f);
		Assert.True(Drawn("brojReviveTxt1"));
		Press(479f, 272f);
		Assert.True(pc.gameOver);
		// The revive time runs out (5 s after a revive): the rewards, then the menu.
		Assert.True(Play.Until(() => Drawn("RewardsTxt"), 6f));
		int gold = MainMenu.variables.gold;
		int coins = MainMenu.coins;
		GameHost.Wait(2f);
		Press(474f, 517f);
		GameHost.Wait(0.1f);
		Assert.Equal(0, GameHost.Scene);
		Assert.Equal(gold + coins + pc.banane / 10, MainMenu.variables.gold);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void DistanceAgainstTimeEndsAtTheLineWithStarsForTheTime() {
		PlayerCtrl pc = Play.Race(2);
		GameHost.Wait(10f);
		// The board counts the metres left down from 500 and the seconds left down from 60.
		Assert.True(Drawn("vremeEkranPodloga"));
		Assert.True(Drawn(Mathf.Round(pc.GetComponent<MissionControl>().survivalTime).ToString()));
		// The finish line is put out at 465 m and met soon after.
		Assert.True(Play.Until(() => pc.zavrsioNivo, 40f));
		Assert.Equal(500, pc.statistikaMetri);
		Assert.True(pc.statistikaVreme < 39);
		Assert.Equal(3, MainMenu.StarsInCampaign[2]);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SurviveIsLostWhenTheHealthRunsOutAndTheMenuComesBack() {
		PlayerCtrl pc = Play.Race(3);
		Assert.True(Play.Until(() => pc.gameOver, 60f));
		GameHost.Wait(0.1f);
		Assert.True(Drawn("GameOverBezRevive"));
		Assert.False(Drawn("gameOverReviveBtn"));
		Assert.True(Play.Until(() => GameHost.Scene == 0, 9f));
		Assert.Equal(0, MainMenu.StarsInCampaign[3]);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SurviveReachesTheRewardsWithAMinionAheadInTheLaneAtTheFinish() {
		PlayerCtrl pc = Play.Race(3);
		pc.GetComponent<MissionControl>().survivalTime = 3.01f;
		Assert.True(Play.Until(() => pc.postavljenFinish, 5f));
		// A minion put out level with the finish in lane 1 jumps into the racer's lane, still ahead when the finish passes.
		PullManager.GetPull("minion").PullObject(new Vector3(Lane(1), 20.89f, 60f), new Vector3(0f, 180f, 0f), false);
		Assert.True(Play.Until(() => Drawn("RewardsTxt"), 6f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void KillANumberEndsAtTheFifthMinionWithStarsForTheTime() {
		// The Mad Scientist's ultimate strikes every minion on the track.
		PlayerCtrl pc = Play.Race(4, 1, 5);
		GameHost.Wait(5f);
		Assert.True(Drawn("minionEkranPodloga"));
		Assert.True(Drawn("5"));
		Assert.True(Play.Until(() => Engine.Active<Ai_Minion>().Count(m => m.transform.position.z > 10f) + Engine.Active<Ai_BigMinion>().Count(m => m.transform.position.z > 10f) >= 5, 30f));
		Ultimate();
		Assert.True(Play.Until(() => pc.minionsCrashed >= 5, 5f));
		GameHost.Wait(0.1f);
		Assert.True(pc.zavrsioNivo);
		Assert.True(pc.statistikaVreme < 20);
		Assert.Equal(3, MainMenu.StarsInCampaign[4]);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AFinishPaysByTheLevelsBandThenWellDoneShowsTheStarsAndContinueOpensTheNextLevel() {
		// Level 6 (750 m against time), with a score booster bought in the shop: three stars whatever the time.
		Play.Race(6);
		MainMenu.bonusScoreBoosterInt = 1;
		PlayerCtrl pc = Again();
		Assert.True(Drawn("missionBoosterTxt"));
		Assert.True(Play.Until(() => pc.zavrsioNivo, 60f));
		Assert.True(Play.Until(() => Drawn("RewardsTxt"), 3f));
		int gold = MainMenu.variables.gold, cores = MainMenu.variables.powercores;
		// Levels 6-10 pay 1000, three stars 1250 and 5 power cores.
		Press(454f, 517f);
		Assert.Equal(gold + 2250, MainMenu.variables.gold);
		Assert.Equal(cores + 5 + pc.pickedUpPowerCores, MainMenu.variables.powercores);
		GameHost.Wait(0.1f);
		Assert.True(Drawn("WellDonePodlogaTxt"));
		Assert.True(Drawn("stars3Txt"));
		Press(469f, 472f);
		Assert.True(Drawn("statPodlogaTxt"));
		Assert.True(Drawn("750"));
		Press(469f, 532f);
		Assert.True(Drawn("WellDonePodlogaTxt"));
		Press(469f, 407f);
		GameHost.Wait(0.1f);
		Assert.Equal(1, GameHost.Scene);
		Assert.Equal(7, MainMenu.level);
		Assert.Equal(7, MainMenu.unlockedLevel);
		Assert.Equal(0, MainMenu.bonusScoreBoosterInt);
		Assert.Equal(2, GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>().campaignMode);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ReplayingALevelLeavesTheLaterLevelsOpen() {
		PlayerCtrl pc = Play.Race(6);
		MainMenu.unlockedLevel = 20;
		pc.MakeFinish();
		Assert.True(Play.Until(() => Drawn("RewardsTxt"), 3f));
		Press(454f, 517f);
		GameHost.Wait(0.1f);
		Press(469f, 537f);
		GameHost.Wait(0.1f);
		Assert.Equal(0, GameHost.Scene);
		Assert.Equal(20, MainMenu.unlockedLevel);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void QuitAsksFirstThenSavesAndLeavesForTheMenu() {
		PlayerCtrl pc = Play.Race(3);
		GameHost.Wait(6f);
		Quit();
		Assert.True(Drawn("quitAGame"));
		Press(506f, 441f);
		Assert.False(Drawn("quitAGame"));
		Assert.Equal(1, GameHost.Scene);
		MainMenu.variables.gold = 1234;
		Quit();
		Press(326f, 441f);
		GameHost.Wait(0.1f);
		Assert.Equal(0, GameHost.Scene);
		Play.Restart();
		Assert.Equal(1234, MainMenu.variables.gold);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void BackViewTurnsTheCameraTheBarAndTheAutoAttackToTheRear() {
		// Survive (level 3), Roman, whose auto attack strikes at once.
		PlayerCtrl pc = Play.Race(3, 1, 2);
		GameHost.Wait(1f);
		BackView();
		GameHost.Wait(0.05f);
		Assert.True(pc.KameraPozadi);
		Assert.True(pc.BackCamera.enabled);
		Assert.False(pc.MainCamera.enabled);
		Assert.True(Drawn("BackView_Glow_Pressed"));
		Assert.True(pc.zadnjiHP.activeSelf);
		Assert.False(pc.prednjiHP.activeSelf);
		// A minion gone past in another lane; the racer moves into that lane, ahead of it.
		GameObject minion = null;
		Assert.True(Play.Until(() => (minion = Engine.SceneObjects().FirstOrDefault(g => g.activeInHierarchy && g.tag == "minion"
			&& g.transform.position.z < -3f && g.transform.position.z > -20f && LaneOf(g) != pc.Sina)) != null, 30f));
		double hp = HP(minion);
		Assert.True(Play.Until(() => { Steer(pc, LaneOf(minion)); return HP(minion) < hp; }, 5f));
		Assert.Equal(hp - pc.aaSmanjenjeEnergije, HP(minion), 1);
		BackView();
		GameHost.Wait(0.05f);
		Assert.False(pc.KameraPozadi);
		Assert.True(pc.MainCamera.enabled);
		Assert.True(Drawn("BackView"));
		Assert.True(pc.prednjiHP.activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ABackViewShotHitsWhatItFliesIntoNotWhatItLeavesBehind() {
		// Gaia's auto-attack laser, fired in the back view, flies toward -z.
		PlayerCtrl pc = Play.Race(3, 1, 4);
		GameHost.Wait(1f);
		BackView();
		GameObject minion = MinionAhead(40f, 80f);
		Assert.True(Play.Until(() => Mathf.Abs(minion.transform.position.x - Lane(LaneOf(minion))) < 0.01f, 1f));
		double hp = HP(minion);
		Vector3 at = minion.transform.position + new Vector3(0f, 2f, 0f);
		UnityEngine.Object.Instantiate(pc.GY_AA_Laser, at - new Vector3(0f, 0f, 1.5f), pc.transform.rotation);
		GameHost.Wait(1f);
		Assert.Equal(hp, HP(minion));
		UnityEngine.Object.Instantiate(pc.GY_AA_Laser, minion.transform.position + new Vector3(0f, 2f, 3f), pc.transform.rotation);
		Assert.True(Play.Until(() => HP(minion) < hp, 1f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TheDistanceRunGrowsWithTimeWhateverTheFrameRate() {
		PlayerCtrl pc = Play.Race(2);
		Assert.True(Play.Until(() => pc.speed > 30f, 10f));
		// Metres run for each unit the track moves, over one second at 60 and at 30 frames a second.
		System.Func<float, float> rate = dt => {
			float run = pc.brojPredjenihMetara, moved = 0f;
			for (float t = 0f; t < 1f; t += dt) {
				moved += pc.speed * dt;
				Engine.Frame(dt);
			}
			return (pc.brojPredjenihMetara - run) / moved;
		};
		float at60 = rate(1f / 60f);
		Assert.Equal(at60, rate(1f / 30f), 1);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TheTutorialRunsItsPhasesThenLeadsTheMenusStepsAndTheRaceGoesOn() {
		// New saves start at level 2 (the code keeps the tutorial off); level 1 is still the tutorial.
		PlayerCtrl pc = Play.Race(1);
		Assert.True(MainMenu.tutorial);
		Assert.Equal(3, pc.statsSelectedChampion);
		bool a = false, b = false;
		Assert.True(Play.Until(() => {
			if (GameHost.Scene != 1)
				return true;
			GameObject obstacle = Engine.SceneObjects().FirstOrDefault(g => g.activeInHierarchy && (g.name == "duck" || g.name == "jump")
				&& g.transform.position.z > 2f && g.transform.position.z < 7f);
			GameObject shot = Engine.SceneObjects().FirstOrDefault(g => g.activeInHierarchy && g.GetComponent<Laser>()
				&& g.transform.position.z > 0f && g.transform.position.z < 12f && Mathf.Abs(g.transform.position.x - pc.transform.position.x) < 2f);
			Ai_Minion next = Engine.Active<Ai_Minion>().Where(m => m.transform.position.z > 3f).OrderBy(m => m.transform.position.z).FirstOrDefault();
			if (Drawn("tutNextBtn"))
				Press(498f, 306f);
			else if (pc.tutorialPhase == 4 && obstacle != null && !pc.skocioGore && !pc.sageoSe)
				GameHost.Swipe(obstacle.name == "duck" ? "down" : "up");
			else if (pc.tutorialPhase == 5 && next != null && next.sina != pc.Sina)
				Steer(pc, next.sina);
			else if ((pc.tutorialPhase == 8 || pc.tutorialPhase == 9) && shot != null && !pc.skocioGore)
				GameHost.Swipe("up");
			else if (pc.tutorialPhase == 9 && next != null && next.transform.position.z < 60f && (!a || !b && !Drawn("ButtonApressedWithGlow"))) {
				if (a) B(); else A();
				TapOn(next.gameObject);
				b = a;
				a = true;
			} else if (pc.tutorialPhase == 11 && pc.ultimateEnergy >= 100f)
				Ultimate();
			else
				GameHost.Wait(GameHost.FrameTime);
			return false;
		}, 200f));
		// The last Next: the menu, the tutorial still on, level 2 open.
		Assert.Equal(0, GameHost.Scene);
		Assert.True(MainMenu.tutorial);
		Assert.Equal(2, MainMenu.level);
		// The menu's steps: unlock the champion, Next, on to the cart and unlock it, upgrade a stat, confirm.
		GameHost.Click(60, 60);
		GameHost.Click(480, 440);
		GameHost.Wait(1.5f);
		foreach (string step in new[] { "BuyGoldChampion", "_NEXT", "ChooseChampion", "BuyGoldCart", "PlusSpeed", "BuyGoldSpeed", "ChooseCart", "Confirm" }) {
			Assert.True(GameHost.Tap(step), step);
			GameHost.Wait(1f);
		}
		Assert.Equal(5, GameObject.Find("_NEXT").GetComponent<TutorialEngine>().tutorialCounter);
		Assert.NotNull(GameObject.Find("TutorialPopup"));
		Assert.False(MainMenu.tutorial);
		Assert.True(GameHost.Tap("_NEXT"));
		Assert.True(Play.Until(() => GameHost.Scene == 1, 5f));
		Assert.Empty(Engine.errors);
	}

	// Rules

	[Fact]
	public void CalculateAbilityCompoundsTheFactorOncePerLevel() {
		Assert.Equal(800f * 1.15f * 1.15f, PlayerCtrl.CalculateAbility(2, 0.15f, 800f, 1), 2);
		Assert.Equal(3f * 0.961f * 0.961f * 0.961f, PlayerCtrl.CalculateAbility(3, 0.039f, 3f, -1), 4);
		// Levels below one leave the base.
		Assert.Equal(10f, PlayerCtrl.CalculateAbility(-2, 0.08f, 10f, -1));
	}

	[Theory]
	[InlineData(8, 1f)]
	[InlineData(18, 0.8f)]
	[InlineData(60, 0f)]
	public void AMinionsShotLosesTwoPercentForEachPointOfArmourAboveEight(int armour, float share) {
		Play.Race(3);
		MainMenu.variables.vehicle[0].Armor = armour;
		PlayerCtrl pc = Again();
		Assert.True(Play.Until(() => Active("Laser(Clone)").Length > 0, 30f));
		GameObject shot = Active("Laser(Clone)")[0];
		float hp = pc.hp;
		Assert.True(Play.Until(() => shot == null, 4f));
		Assert.Equal(hp - (float)pc.minjonDamageBase * share, pc.hp, 2);
	}

	[Theory]
	[InlineData(38f, 3)]
	[InlineData(42f, 2)]
	[InlineData(47f, 1)]
	public void DistanceAgainstTimeStarsGoByTheTimeAtTheLine(float time, int stars) {
		PlayerCtrl pc = Play.Race(2);
		pc.vreme = time;
		pc.brojPredjenihMetara = 466f;
		GameHost.Wait(GameHost.FrameTime);
		Assert.True(pc.postavljenFinish);
		Assert.Equal(stars, MainMenu.StarsInCampaign[2]);
	}

	[Fact]
	public void DistanceAgainstTimeIsLostPastTheTimeAndStarsAreNeverLowered() {
		PlayerCtrl pc = Play.Race(2);
		pc.vreme = 45.5f;
		GameHost.Wait(GameHost.FrameTime);
		Assert.True(pc.gameOverKrece);
		pc = Play.Race(2);
		MainMenu.StarsInCampaign[2] = 3;
		pc.vreme = 47f;
		pc.brojPredjenihMetara = 466f;
		GameHost.Wait(GameHost.FrameTime);
		Assert.Equal(3, MainMenu.StarsInCampaign[2]);
		Assert.True(pc.GetComponent<MissionControl>().nePrikazujZvezdice);
	}

	[Theory]
	[InlineData(3, 5, 1)]
	[InlineData(3, 6, 2)]
	[InlineData(7, 12, 2)]
	[InlineData(7, 13, 3)]
	public void SurviveEndsThreeSecondsEarlyWithStarsForTheMinionsCrashed(int level, int crashed, int stars) {
		PlayerCtrl pc = Play.Race(level);
		pc.minionsCrashed = crashed;
		// The clock runs from the end of the countdown.
		pc.GetComponent<MissionControl>().survivalTime = 3.01f;
		Assert.True(Play.Until(() => pc.postavljenFinish, 5f));
		Assert.Equal(stars, MainMenu.StarsInCampaign[level]);
	}

	[Theory]
	[InlineData(8, 7, 29f, 0)]
	[InlineData(8, 8, 29f, 3)]
	[InlineData(8, 8, 33f, 2)]
	[InlineData(19, 18, 75f, 1)]
	public void KillANumberEndsAtTheLevelsCountWithStarsForTheTime(int level, int crashed, float time, int stars) {
		PlayerCtrl pc = Play.Race(level);
		pc.vreme = time;
		pc.minionsCrashed = crashed;
		GameHost.Wait(GameHost.FrameTime);
		Assert.Equal(stars > 0, pc.zavrsioNivo);
		Assert.Equal(stars, MainMenu.StarsInCampaign[level]);
	}

	[Fact]
	public void EachReviveDoublesTheNextCostUpTo64PowerCores() {
		PlayerCtrl pc = Play.Race(2, 3);
		MainMenu.variables.powercores = 1000;
		foreach (int cost in new[] { 1, 2, 4, 8, 16, 32, 64, 64 }) {
			GameHost.Wait(3.5f);
			pc.hp = 0f;
			Assert.True(Play.Until(() => pc.gameOver, 3f));
			int cores = MainMenu.variables.powercores;
			Press(479f, 272f);
			Assert.Equal(cores - cost, MainMenu.variables.powercores);
		}
	}

	[Theory]
	[InlineData(3, 1, 950, 950, 0)]
	[InlineData(7, 2, 1500, 1500, 0)]
	[InlineData(12, 3, 2000, 2750, 5)]
	[InlineData(18, 0, 2000, 2000, 0)]
	public void TheFinishPaysTheLevelsBandAndTheStarsBonusAndContinuePaysItsOwnTally(int level, int stars, int finish, int rewards, int cores) {
		PlayerCtrl pc = Play.Race(level);
		MainMenu.StarsInCampaign[level] = stars;
		int gold = MainMenu.variables.gold, powercores = MainMenu.variables.powercores;
		pc.MakeFinish();
		Assert.Equal(gold + finish, MainMenu.variables.gold);
		Assert.Equal(powercores + cores, MainMenu.variables.powercores);
		Assert.True(Play.Until(() => Drawn("RewardsTxt"), 3f));
		Press(454f, 517f);
		Assert.Equal(gold + finish + rewards, MainMenu.variables.gold);
	}

	[Fact]
	public void FreeRideWithObstaclesPutsOutEachOfItsFourPowerUps() {
		Play.Race(2, 3);
		HashSet<string> seen = new HashSet<string>();
		Play.Until(() => {
			foreach (KretanjePowerUpova p in Engine.Active<KretanjePowerUpova>())
				seen.Add(p.name);
			return false;
		}, 200f);
		Assert.Superset(new HashSet<string> { "mod_ulti_speed(Clone)", "mod_moneyboost(Clone)",
			"mod_boost_shield(Clone)", "mod_boost_magnet(Clone)" }, seen);
	}
}
