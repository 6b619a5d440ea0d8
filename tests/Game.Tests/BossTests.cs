// The boss levels (5, 10, 15, 20) through the start's scene 1: the boss comes and runs past, attacks by level, takes
// the racer's hits, dies, and the level is won.
using System;
using UnityEngine;
using Xunit;

public class BossTests {
	static Boss TheBoss() {
		return (Boss)UnityEngine.Object.FindObjectOfType(typeof(Boss));
	}

	/// <summary>Runs until the boss has run past the racer, over 40 ahead.</summary>
	static Boss Ahead() {
		Boss boss = TheBoss();
		Assert.True(Play.Until(() => boss.transform.position.z > 40f, 6f));
		return boss;
	}

	/// <summary>Keeps the racer in the boss's lane as it hops, until done or the seconds are over.</summary>
	static bool Follow(PlayerCtrl pc, Boss boss, Func<bool> done, float seconds) {
		for (float t = 0f; t < seconds && !done(); t += GameHost.FrameTime) {
			if (pc.Sina != boss.sina) {
				GameHost.Swipe(pc.Sina < boss.sina ? "right" : "left");
				t += 5 * GameHost.FrameTime;
			} else
				GameHost.Wait(GameHost.FrameTime);
		}
		return done();
	}

	[Fact]
	public void BossComesFromBehindRunsPastAndStaysAhead() {
		Play.Race(4);
		Assert.Null(TheBoss());
		PlayerCtrl pc = Play.Race(5);
		Boss boss = TheBoss();
		Assert.InRange(boss.transform.position.z, pc.bossPlaceHolder.position.z - 0.1f, pc.bossPlaceHolder.position.z + 1f);
		Assert.Equal(1800f, boss.HP);
		Ahead();
		GameHost.Wait(5f);
		Assert.InRange(boss.transform.position.z, 38f, 42f);
	}

	[Fact]
	public void SwungArmHitsTheRacerUnlessHeDucks() {
		PlayerCtrl pc = Play.Race(5);
		Boss boss = TheBoss();
		Assert.True(Play.Until(() => boss.ruka.activeSelf, 12f));
		float hp = pc.hp;
		GameHost.Wait(0.1f);
		// 200 + 15 a level at armour 8, and the 30 of the shake.
		Assert.Equal(hp - 305f, pc.hp, 2);
		string look = GameHost.Look();
		Assert.Contains("sound Boss(Clone): swingZvuk", look);
		Assert.Contains("animation Plejer: ZatreseSeOdMinjona", look);

		// The arm shows 2.8 s and the next swing comes 5 s after this one: duck (0.67 s) just before it.
		Assert.True(Play.Until(() => !boss.ruka.activeSelf, 3f));
		GameHost.Wait(1.7f);
		GameHost.Swipe("down");
		Assert.True(pc.sageoSe);
		hp = pc.hp;
		Assert.True(Play.Until(() => boss.ruka.activeSelf, 1f));
		GameHost.Wait(0.1f);
		Assert.Equal(hp, pc.hp);
	}

	[Fact]
	public void RacerHurtsTheBossByAbilitiesTappedOnItAndByAutoAttackInItsLane() {
		PlayerCtrl pc = Play.Race(5);
		Boss boss = Ahead();
		// The Viking's ultimate, tapped on the boss, lands 1 s later: 500 at power 8.
		GameHost.Click(700f, 40f);
		GameHost.Wait(0.1f);
		Assert.True(GameHost.Tap("Boss(Clone)"));
		Assert.True(Play.Until(() => boss.HP < 1800f, 2f));
		Assert.Equal(1300f, boss.HP);
		GameHost.Wait(2f);
		// Ability A marks the boss in range; the axe thrown at it takes 110; the bar shrinks with the HP.
		GameHost.Click(50f, 560f);
		GameHost.Wait(0.1f);
		Assert.True(boss.target.activeSelf);
		Assert.True(GameHost.Tap("Boss(Clone)"));
		Assert.Same(boss.gameObject, pc.Target);
		Assert.True(Play.Until(() => boss.HP < 1300f, 3f));
		Assert.Equal(1190f, boss.HP);
		GameHost.Wait(0.1f);
		HP_new bar = boss.GetComponent<BossHPCtrl>().prednjiHP.GetComponent<HP_new>();
		Assert.Equal(1190f / 1800f * 2.17717f, bar.HpZeleno.transform.localScale.x, 3);
		// The auto attack's axe, 50.
		Assert.True(Follow(pc, boss, () => boss.HP < 1190f, 6f));
		Assert.Equal(1140f, boss.HP);
	}

	[Theory]
	[InlineData(5, 1800f)]
	[InlineData(10, 3200f)]
	[InlineData(15, 4600f)]
	[InlineData(20, 6000f)]
	public void BossHpFollowsTheLevel(int level, float hp) {
		Play.Race(level);
		Assert.Equal(hp, TheBoss().HP);
		Assert.Equal(hp, TheBoss().baseHP);
	}

	/// <summary>One of the boss's shots as Boss.Update fires it, with the racer in its lane: 0 an energy ball from its
	/// belly, 1 a cannon shell on the racer's mark, 2 a punch down the rails.</summary>
	static GameObject Fire(PlayerCtrl pc, Boss boss, int shot) {
		Vector3 at = boss.transform.position;
		if (shot == 0)
			return (GameObject)UnityEngine.Object.Instantiate(boss.energyBall, boss.stomak.transform.position + 3f * Vector3.up, boss.transform.rotation);
		if (shot == 1) {
			GameObject shell = (GameObject)UnityEngine.Object.Instantiate(boss.canonShot, at, boss.transform.rotation);
			shell.GetComponent<Boss_Canon_Shot>().target = pc.transform;
			return shell;
		}
		return (GameObject)UnityEngine.Object.Instantiate(boss.particliPoSinama, new Vector3(pc.transform.position.x, at.y, at.z), boss.transform.rotation);
	}

	[Theory]
	[InlineData(5, 8, 575f, 875f, 425f)]
	[InlineData(20, 18, 787.25f, 1087.25f, 637.25f)]
	public void ShotsHitForTheirBasePlus15ALevelLessArmour(int level, int armour, float ball, float shell, float punch) {
		PlayerCtrl pc = Play.Race(level);
		Boss boss = Ahead();
		// A cart trained to this armour: bases 500, 800, 350, + 15 a level + 8 - 8·1.1^(armour - 8).
		MainMenu.variables.vehicle[0].Armor = pc.statsArmor = armour;
		float[] damage = { ball, shell, punch };
		for (int shot = 0; shot < 3; shot++) {
			pc.hp = 5000f;
			Fire(pc, boss, shot);
			Assert.True(Play.Until(() => pc.hp < 5000f, 2f));
			Assert.Equal(5000f - damage[shot], pc.hp, 2);
		}
	}

	[Fact]
	public void ShotsMissTheRacerWhoChangesLane() {
		PlayerCtrl pc = Play.Race(20);
		Boss boss = Ahead();
		float hp = pc.hp;
		GameObject[] shots = { Fire(pc, boss, 0), Fire(pc, boss, 1), Fire(pc, boss, 2) };
		GameHost.Swipe("right");
		Assert.True(Play.Until(() => shots[2].transform.position.z < -5f, 3f));
		Assert.Equal(hp, pc.hp);
	}

	[Fact]
	public void DrillOnTheLavaTrackDropsBouldersAtALateBossLevel() {
		Play.Race(15);
		Assert.True(Play.Until(() => UnityEngine.Object.FindObjectsOfType(typeof(FallingBoulders)).Length > 0, 30f));
	}

	[Fact]
	public void BossAtHpZeroDiesAndTheLevelIsWonWithItsStars() {
		PlayerCtrl pc = Play.Race(5);
		Boss boss = Ahead();
		boss.HP = 50f;
		Assert.True(Follow(pc, boss, () => boss.HP <= 0f, 6f));
		Assert.False(pc.unistenBoss);
		Assert.True(Play.Until(() => pc.unistenBoss, 3.5f));
		GameHost.Wait(0.1f);
		Assert.Equal(3, MainMenu.StarsInCampaign[5]);
		Assert.True(Play.Until(() => TheBoss() == null, 3.5f));
		Assert.True(Play.Until(() => GameHost.Look().Contains("texture RewardsTxt"), 5f));
	}

	[Fact]
	public void TheLastLevelWonUnlocksTheTwoLockedChampionsAndTheirCartsInTheSave() {
		PlayerCtrl pc = Play.Race(20);
		Boss boss = Ahead();
		boss.HP = 50f;
		Assert.True(Follow(pc, boss, () => boss.HP <= 0f, 6f));
		Assert.True(Play.Until(() => GameHost.Look().Contains("texture CongratulationsFinishCampaignTxt"), 10f));
		// Its continue button (PlayerCtrl's 900x600 GUI).
		GameHost.Click(439f * Screen.width / 900f, 430f * Screen.height / 600f);
		GameHost.Wait(0.1f);
		Assert.Equal(0, GameHost.Scene);
		Play.Restart();
		foreach (int i in new[] { 1, 4 }) {
			Assert.Equal(1, MainMenu.variables.champions[i].Locked);
			Assert.Equal(1, MainMenu.variables.vehicle[i].Locked);
		}
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AttackDroppedDuringARevivePausesAndTheBossAttacksAgain() {
		PlayerCtrl pc = Play.Race(5);
		Boss boss = TheBoss();
		Assert.True(Play.Until(() => boss.ruka.activeSelf, 12f));
		// The next pick, 5 s after this swing, falls in a revive's 3 s.
		GameHost.Wait(4.5f);
		pc.trajanjeRevive = true;
		Assert.False(Play.Until(() => boss.ruka.activeSelf, 5f));
		Assert.True(Play.Until(() => boss.ruka.activeSelf, 1f));
	}

	[Fact]
	public void MinionInTheBossLaneHopsAsideBeforeReachingIt() {
		Play.Race(5);
		Boss boss = Ahead();
		Assert.Equal(3, boss.sina);
		// A minion's own start hops it from lane 4 into lane 3; there it sees the boss ahead and hops on to lane 2.
		GameObject minion = PullManager.GetPull("minion").PullObject(new Vector3(6.528706f, 20.89f, boss.transform.position.z + 30f),
			new Vector3(0f, 180f, 0f), false);
		Assert.True(Play.Until(() => minion.transform.position.x < 0f, 2f));
		Assert.True(minion.transform.position.z > boss.transform.position.z);
	}
}
