// Scenes 1 and 2, the race: the racer, its cameras, the track pools, the boss and (in 2) the bots.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class Scenes {
	/// <summary>Lane centres 1-4 on x (PlayerCtrl.Sina).</summary>
	static readonly float[] lanes = { -5.567297f, -1.535296f, 2.496704f, 6.528706f };

	static void BuildRace(bool multiplayer) {
		Krivine krivine = Add<Krivine>(Obj("Krivine"));
		Add<AudioSource>(Obj("_Muzika"));
		Add<InputCtrl>(Obj("InputCtrl"));
		RaceResources();
		GameObject racer = Asset(() => Racer(krivine, multiplayer));
		GameObject player = (GameObject)UnityEngine.Object.Instantiate(racer, new Vector3(lanes[1], 21.11f, 0f), Quaternion.identity);
		player.name = "_PLAYER";
		player.tag = "Player";
		PlayerCtrl pc = player.GetComponent<PlayerCtrl>();
		pc.BotPlayer = new List<GameObject>();
		if (multiplayer) {
			Stats(pc, MainMenu.variables.chosenChampion, MainMenu.variables.chosenVehicle);
			for (int i = 0; i < 3; i++)
				pc.BotPlayer.Add(Bot(racer, i));
		}
		Pools();
		Obj("GradjenjeNivoa").AddComponent<GradjenjeNivoa>();
		if (multiplayer) {
			// Nothing moves the racers on z, so the finish line comes toward them like the fog.
			GameObject finish = Obj("FINISH_MP", null, new Vector3(0.5f, 21.11f, 1200f));
			finish.AddComponent<KretanjeMagle>();
			Box(finish, Vector3.zero, new Vector3(18f, 1.4f, 6f));
			Obj("PedestalCamera", null, new Vector3(0f, 25f, -10f)).AddComponent<Camera>().enabled = false;
			Obj("Pedestal");
			Obj("PedestalCart");
			GameObject quit = Obj("QuitMP", null, new Vector3(8.5f, 24f, 25f));
			quit.AddComponent<QuitMP>();
			Box(quit, Vector3.zero, Vector3.one);
		}
	}

	/// <summary>A multiplayer bot: a copy of the racer (so named "_PLAYER(Clone)") with another champion and cart at
	/// their saved stats, cameras off. Every racer's Start puts it in lane 2 (Sina), so the bots stand in lane 2,
	/// one ahead of the player and two behind, farther apart than a bump (3.5).</summary>
	static GameObject Bot(GameObject racer, int i) {
		GameObject bot = (GameObject)UnityEngine.Object.Instantiate(racer, new Vector3(lanes[1], 21.11f, new[] { 8f, -8f, -16f }[i]), Quaternion.identity);
		PlayerCtrl b = bot.GetComponent<PlayerCtrl>();
		b.IsPlayer = false;
		b.autoRevive = true;
		b.BotPlayer = new List<GameObject>();
		b.MainCamera.gameObject.SetActive(false);
		b.BackCamera.gameObject.SetActive(false);
		Stats(b, (MainMenu.variables.chosenChampion + 1 + i) % 6, (MainMenu.variables.chosenVehicle + 1 + i) % 6);
		return bot;
	}

	/// <summary>A racer's champion and cart stats, which PlayerCtrl.Start loads itself only outside multiplayer.</summary>
	static void Stats(PlayerCtrl pc, int champion, int vehicle) {
		Champion c = MainMenu.variables.champions[champion];
		Vehicle v = MainMenu.variables.vehicle[vehicle];
		pc.statsSelectedChampion = champion;
		pc.statsSelectedVehicle = vehicle;
		pc.statsPower = c.Power;
		pc.statsStamina = c.Stamina;
		pc.statsHealth = c.Health;
		pc.statsDefaultStamina = c.DefaultStamina;
		pc.statsSkin = c.Skin;
		pc.statsSpeed = v.Speed;
		pc.statsArmor = v.Armor;
		pc.statsStability = v.Stability;
		pc.statsSkinVehicle = v.Skin;
	}

	/// <summary>The racer (prefab part): MissionControl before PlayerCtrl (its Start sets what PlayerCtrl.Start
	/// reads), child 0/0 the animated Plejer, cameras, bars and every prefab PlayerCtrl spawns.</summary>
	static GameObject Racer(Krivine krivine, bool multiplayer) {
		GameObject go = Obj("_PLAYER");
		go.AddComponent<MissionControl>();
		PlayerCtrl pc = Add<PlayerCtrl>(go);
		Add<AudioSource>(go);
		// Tall enough to hold the origins of the racer's own rays (1 below, 1 and 2 above, in PlayerCtrl.Update).
		Box(go, new Vector3(0f, 0.5f, 0f), new Vector3(2f, 4f, 2f));
		if (multiplayer)
			go.AddComponent<MinionTouch>();
		Transform rotating = Obj("RotatingPlayer", go.transform).transform;
		Clips(Obj("Plejer", rotating), "StartUskakanje", "Klacenje", "KadaGaMinionPogodi", "ZatreseSeOdMinjona", "Udar_Minjona",
			"ZakacioPrepreku", "PadanjeNaDole", "PlayerSkaceUStranu", "PlayerSkaceUStranuDesno", "Player_SwipeUp", "Player_SwipeUPSecond",
			"AirJumper", "AirJumperShort");
		pc.RotatingPlayer = rotating;
		pc.AnimatingPlayer = Obj("AnimatingPlayer", rotating).transform;
		pc.FrontDirectionObject = Obj("FrontDirectionObject", go.transform, new Vector3(0f, 0f, 10f));
		pc.BackDirectionObject = Obj("BackDirectionObject", go.transform, new Vector3(0f, 0f, -10f));
		pc.bossPlaceHolder = Obj("bossPlaceHolder", go.transform, new Vector3(0f, 0f, -30f)).transform;
		pc.targetOrb = Obj("targetOrb", go.transform, new Vector3(0f, 4f, 0f));
		pc.hpBar = Obj("hpBar", go.transform, new Vector3(0f, 3f, 0f));
		pc.prednjiHP = HpBar("prednjiHP", pc.hpBar.transform);
		pc.zadnjiHP = HpBar("zadnjiHP", pc.hpBar.transform);
		GameObject main = Obj("MainCamera", go.transform, new Vector3(0f, 5f, -10f));
		main.transform.localEulerAngles = new Vector3(15f, 0f, 0f);
		pc.MainCamera = main.AddComponent<Camera>();
		Clips(main, "Camera_Idle", "Camera_QTE", "FinalnaKamera", "FinalnaKameraSaLeva");
		main.AddComponent<Vignetting>();
		main.AddComponent<ShakeCAmera>();
		GameObject back = Obj("BackCamera", go.transform, new Vector3(0f, 5f, 10f));
		back.transform.localEulerAngles = new Vector3(15f, 180f, 0f);
		pc.BackCamera = back.AddComponent<Camera>();
		pc.Krivine = krivine;
		pc.tutorialText = new string[13];

		foreach (string f in new[] { "DL_Ability1", "DL_Ability2", "VK_AB1_ThrowAxe", "RM_A1_ThrowSpear", "GY_A1_Missile_rocket", "SC_A2_GreenLINK" })
			Set(pc, f, Prefab(f, typeof(Metak_AB1)));
		pc.GY_UL = Prefab("GY_UL", typeof(MetakUnazad));
		pc.SC_A1_GreenRay = Prefab("SC_A1_GreenRay", typeof(MetakUnazad));
		pc.GY_AA_Laser = Prefab("GY_AA_Laser", typeof(MetakAA));
		pc.VK_AA = Prefab("VK_AA", typeof(MetakAA_BezPauze));
		pc.SC_AA_ThrowBottle = Prefab("SC_AA_ThrowBottle", typeof(MetakAA_BezPauze));
		pc.RM_UL_Metak = Prefab("RM_UL_Metak", typeof(MetakUltimate));
		pc.DS_UL_FrontBackShot = Prefab("DS_UL_FrontBackShot", typeof(MetakDS_Ulti));
		pc.DS_UL_FrontBackShotDesna = Prefab("DS_UL_FrontBackShotDesna", typeof(MetakDS_UltiDesna));
		pc.DS_AB1 = Prefab("DS_AB1", typeof(Metak_DS_AutoAttack));
		pc.DS_AB2_Lasso = Prefab("DS_AB2_Lasso", typeof(Metak_Desperado));
		pc.DL_UltimatePillars = Prefab("DL_UltimatePillars", typeof(KretanjeDLPillara));
		Box(Obj("Pillars", pc.DL_UltimatePillars.transform), new Vector3(0f, 0.5f, 0f), new Vector3(2f, 1.4f, 2f));
		pc.powerUpUltimateBoost = PowerUp("mod_ulti_speed");
		pc.ObjectPowerCore = PowerUp("mod_powercore");
		pc.powerUpHeal = PowerUp("mod_health");
		pc.powerUpPackOfCoins = PowerUp("mod_moneyboost");
		pc.powerUpShield = PowerUp("mod_boost_shield");
		pc.powerUpCoinMagnet = PowerUp("mod_boost_magnet");
		pc.powerUpDamageIncrease = PowerUp("mod_boost_damage");
		pc.powerUpSpeedBoost = PowerUp("mod_boost_speed");
		pc.finishObject = Prefab("FINISH", typeof(KretanjeMagle));
		Box(pc.finishObject, Vector3.zero, new Vector3(18f, 1.4f, 6f));
		pc.BouldersObject = new[] { Prefab("Boulder0", typeof(FallingBoulders)), Prefab("Boulder1", typeof(FallingBoulders)) };
		pc.tutDuckObject = Prefab("tutDuckObject", typeof(KretanjeTutorijalObjekata));
		pc.tutDuckObject.tag = "duck";
		Box(pc.tutDuckObject, Vector3.zero, new Vector3(3.5f, 1.4f, 4f));
		pc.tutJumpObject = Prefab("tutJumpObject", typeof(KretanjeTutorijalObjekata));
		pc.tutJumpObject.tag = "jump";
		Box(pc.tutJumpObject, new Vector3(0f, 0f, 0.5f), new Vector3(3.5f, 4f, 1.4f));
		pc.bossObject = Boss();
		Effects(pc, "Target", "lasoObjekt", "uhvaceniLasomObjekt", "QTEBigMinion", "GayaTouchSine", "vEkspl1", "pedestalCamera", "pedestal",
			"pedestalCart", "RukaDemonLorda", "macDemonLorda", "leviDLprst", "desniDLprst", "StoljpiPozicija", "StoljpiPozicija1", "ScientistRuka");
		return go;
	}

	/// <summary>A health bar (HP_new) with its green quad; the root above it holds PlayerCtrl or Boss.</summary>
	static GameObject HpBar(string name, Transform parent) {
		GameObject bar = Obj(name, parent);
		Add<HP_new>(bar).HpZeleno = Obj("HpZeleno", bar.transform);
		return bar;
	}

	/// <summary>Resources.Load names: the Gaia lane picker, the champions (Animator, bones the code finds by name) and
	/// the carts.</summary>
	static void RaceResources() {
		Engine.resources["w_Gaia_touchSine"] = Asset(() => {
			GameObject g = Obj("w_Gaia_touchSine");
			g.AddComponent<Gaia_TouchSine>();
			// The picker stands at x -1.818354, y 23, 8.85 ahead (PlayerCtrl.Awake); one tap target per lane, from 6 to
			// 46 ahead of it, above the minions' auto-attack triggers.
			for (int i = 0; i < lanes.Length; i++)
				Box(Obj("Sina" + (i + 1), g.transform, new Vector3(lanes[i] + 1.818354f, 0f, 26f)), Vector3.zero, new Vector3(3.8f, 0.2f, 40f));
			return g;
		});
		Dictionary<string, string[]> bones = new Dictionary<string, string[]> {
			{ "DL", new[] { "DeamonLord_RIG:rightFinger3_Joint1", "DemonLord_Sword", "DeamonLord_RIG:leftThumb1_Joint3", "DeamonLord_RIG:rightThumb1_Joint3" } },
			{ "DS", new[] { "desperado_RIG_LowRes:gun_R_JNT", "desperado_RIG_LowRes:gun_L_JNT" } },
			{ "MS", new[] { "Mad_Scientist_RIG:Mad_Scientist_RIG:leftThumb1_Joint3" } },
		};
		foreach (string c in new[] { "VK", "DS", "RM", "DL", "GY", "MS" }) {
			for (int skin = 0; skin < 4; skin++)
				Engine.resources[c + skin] = Asset(() => {
					GameObject m = Obj(c + skin);
					m.AddComponent<Animator>();
					if (bones.ContainsKey(c))
						foreach (string b in bones[c])
							Obj(b, m.transform);
					return m;
				});
			for (int skin = 0; skin < 3; skin++)
				Engine.resources[c + "C" + skin] = Asset(() => Obj(c + "C" + skin));
		}
	}

	/// <summary>A lava segment with a drill, which drops the boulders through an event of its "drill_1" clip.</summary>
	static GameObject WithDrill(GameObject segment) {
		Asset(() => {
			Drill d = Obj("Drill", segment.transform, new Vector3(lanes[2], 25f, 60f)).AddComponent<Drill>();
			d.dril = d.gameObject;
			Clips(d.gameObject, "drill_1", "drill_stop").AddEvent("drill_1", 0.5f, "PustiBolderse");
			return d.gameObject;
		});
		return segment;
	}

	/// <summary>The object pools (PullManager), each with its prefab.</summary>
	static void Pools() {
		// Track segments, 139.5 long. Each pool's segment holds a few markers, each in its own lane but never in lane 2
		// (the start lane), so a racer that stays put runs clear and one that swipes over meets each branch of
		// PlayerCtrl.OnEnter.
		Pool("levels", Segment("levels", "jump", 0, "AirJumper", 2, "duck", 3));
		Pool("levelsTime", Segment("levelsTime", "stop", 3, "Prazno", 0, "oneKill", 2));
		Pool("level1", Segment("level1"));
		Pool("lavalevels", WithDrill(Segment("lavalevels", "stop", 0, "jump", 3)));
		Pool("lavalevelsTime", Segment("lavalevelsTime", "Prazno", 3, "duck", 0));
		Pool("lavalevel1", WithDrill(Segment("lavalevel1")));
		Pool("blendLevel", Segment("blendLevel"));
		Pool("minion", Minion(false));
		Pool("BigMinion", Minion(true));
		Pool("coins", Coin("coin", "coin", false));
		Pool("coinsSilver", Coin("coinSilver", "coinSilver", false));
		Pool("banane", Coin("banana", "coin", true));
		Pool("avatari", Asset(() => {
			GameObject a = Obj("avatar");
			a.tag = "avatari";
			Add<KupljenjeAvatara>(a);
			Add<AudioSource>(a);
			Box(a, Vector3.zero, new Vector3(1.5f, 1.5f, 1.5f));
			Effects(a.GetComponent<KupljenjeAvatara>());
			return a;
		}));
		Pool("magla", Prefab("magla", typeof(KretanjeMagle)));
	}

	static void Pool(string name, GameObject prefab) {
		// Named apart from its objects ("BigMinion", "magla"), which are looked up by name.
		PullManager p = Obj("pull " + name).AddComponent<PullManager>();
		p.pullName = name;
		p.prefab = prefab;
	}

	/// <summary>A track segment with markers given as (name, lane index) pairs, at z 70, 95, 120 of the segment;
	/// "oneKill" is a tagged obstacle. The floor has no collider (spawn rays must hit nothing).</summary>
	static GameObject Segment(string name, params object[] markers) {
		return Asset(() => {
			GameObject s = Obj(name);
			s.AddComponent<KretanjeObjekata>();
			for (int i = 0; i < markers.Length; i += 2) {
				string m = (string)markers[i];
				// "duck" hangs above the racer (its upward ray), "Prazno" is a hole below, the rest stand on the track.
				float y = m == "duck" ? 24f : m == "Prazno" ? 15f : 21.5f;
				GameObject o = Obj(m == "oneKill" ? "Kamen" : m, s.transform, new Vector3(lanes[(int)markers[i + 1]], y, 70f + 25f * i / 2));
				if (m == "oneKill")
					o.tag = "oneKill";
				Box(o, Vector3.zero, new Vector3(3.5f, 1.4f, 4f));
			}
			return s;
		});
	}

	/// <summary>The "minion" and "BigMinion" prefabs: parts the AI animates, the auto-attack triggers the racer's
	/// rays meet (their parent holds the AI), the shot and the effects.</summary>
	static GameObject Minion(bool big) {
		return Asset(() => {
			GameObject m = Obj(big ? "BigMinion" : "MINION");
			m.tag = big ? "bigminion" : "minion";
			MonoBehaviour ai = big ? (MonoBehaviour)Add<Ai_BigMinion>(m) : Add<Ai_Minion>(m);
			// Holds the origins of its own rays (1, 2, 3 above); the big one starts as a trigger, which PlayerCtrl.OnEnter turns off.
			Box(m, new Vector3(0f, 2f, 0f), new Vector3(2f, 5f, 2f)).isTrigger = big;
			Add<AudioSource>(m);
			m.AddComponent<MinionTouch>();
			GameObject rotating = Obj("RotatingMinion", m.transform);
			rotating.AddComponent<Animator>();
			Clips(rotating, "UdarUMinjona", "UdarMinjonaPozadi");
			GameObject animating = Clips(Obj("AnimatingMinjon", m.transform), "JumpMinion", "PadanjeMinjona").gameObject;
			GameObject upper = Clips(Obj("RotatingGornjiDeo", m.transform), "VrtenjeGornjegDelaMinjona180", "VrtenjeGornjegDelaMinjona180a",
				"VrtenjeGornjegDelaMinjona180b", "IspaljivanjeMinionMetka").gameObject;
			// Below the racer's downward ray origin (y 23.11) and the minion's own (21.89 up), around its upward one (20.11,
			// so that ray passes them to the finish), 2-32 toward the racer in front (the minion faces -z) or behind.
			Box(Obj("StartAutoAttackMinion", m.transform), new Vector3(0f, -0.15f, 17f), new Vector3(2f, 2f, 30f)).isTrigger = true;
			Box(Obj("StartAutoAttackMinionBack", m.transform), new Vector3(0f, -0.15f, -17f), new Vector3(2f, 2f, 30f)).isTrigger = true;
			GameObject target = Obj("target", m.transform, new Vector3(0f, 4f, 0f));
			GameObject laser = Prefab("Laser", typeof(Laser));
			if (big) {
				Ai_BigMinion b = (Ai_BigMinion)ai;
				b.RotatingMinion = rotating.transform;
				b.AnimatingMinjon = animating;
				b.RotatingGornjiDeo = upper.transform;
				b.target = target;
				b.Laser = laser;
			} else {
				Ai_Minion a = (Ai_Minion)ai;
				a.RotatingMinion = rotating.transform;
				a.AnimatingMinjon = animating;
				a.RotatingGornjiDeo = upper.transform;
				a.target = target;
				a.finger = Obj("finger", m.transform, new Vector3(0f, 5f, 0f));
				a.Laser = laser;
				Obj("ProveraPraznog", m.transform).AddComponent<ProveraPraznog>();
			}
			Effects(ai);
			return m;
		});
	}

	/// <summary>A coin or banana (KupljenjeNovcica) with its spinning child "Coin".</summary>
	static GameObject Coin(string name, string tag, bool banana) {
		return Asset(() => {
			GameObject c = Obj(name);
			c.tag = tag;
			KupljenjeNovcica k = Add<KupljenjeNovcica>(c);
			k.ifBanana = banana;
			Add<AudioSource>(c);
			Box(c, Vector3.zero, new Vector3(1.5f, 1.5f, 1.5f));
			k.Coin = Clips(Obj("Coin", c.transform), "okretanje_novcica", "Novcic_pokupljen").gameObject;
			Effects(k);
			return c;
		});
	}

	/// <summary>A power-up; the racer matches the instance by name, prefab name + "(Clone)".</summary>
	static GameObject PowerUp(string name) {
		GameObject p = Prefab(name, typeof(KretanjePowerUpova));
		Box(p, Vector3.zero, new Vector3(1.5f, 1.5f, 1.5f));
		return p;
	}

	/// <summary>The boss (bossObject): capsule and tap collider, the "CollidingBoss" auto-attack target, animated
	/// parts, its bars, the arm and its shots.</summary>
	static GameObject Boss() {
		return Asset(() => {
			GameObject b = Obj("Boss");
			b.tag = "boss";
			Boss boss = Add<Boss>(b);
			b.AddComponent<Boss_ModifiedCapsuleCollider>();
			CapsuleCollider capsule = b.AddComponent<CapsuleCollider>();
			capsule.center = new Vector3(0f, 1.5f, 0f);
			capsule.height = 5f;
			capsule.radius = 1f;
			// The body the shots and the minions' rays hit, inside the capsule (the tap target, moved with the curved view).
			Box(b, new Vector3(0f, 1.5f, 0f), new Vector3(1.2f, 3f, 1.2f));
			Add<AudioSource>(b);
			BossHPCtrl bars = b.AddComponent<BossHPCtrl>();
			// Behind the boss down to the racer (the boss keeps a little over 40 ahead, facing +z), between the racer's
			// ray origins.
			Box(Obj("CollidingBoss", b.transform), new Vector3(0f, 0f, -24f), new Vector3(2f, 1.4f, 44f));
			GameObject hp = Obj("hpBar", b.transform, new Vector3(0f, 6f, 0f));
			bars.prednjiHP = HpBar("prednjiHP", hp.transform);
			bars.zadnjiHP = HpBar("zadnjiHP", hp.transform);
			boss.AnimatingBoss = Obj("AnimatingBoss", b.transform);
			boss.AnimatingBoss.AddComponent<Animator>();
			boss.RotatingBoss = Clips(Obj("RotatingBoss", b.transform), "JumpBoss", "BossSkace", "BossPogodjen1", "BossPogodjen2", "BossPogodjen3",
				"BossPogodjen4", "BossPogodjen5", "BossPogodjen6").transform;
			boss.RotatingUpperBoss = Obj("RotatingUpperBoss", b.transform, new Vector3(0f, 3f, 0f)).transform;
			boss.RotatingUpperBossAbility1 = Obj("RotatingUpperBossAbility1", b.transform, new Vector3(0f, 3f, 0f)).transform;
			boss.gornjeTeloAll = Obj("gornjeTeloAll", b.transform);
			boss.gornjeTeloAbility1 = Obj("gornjeTeloAbility1", b.transform);
			boss.target = Obj("target", b.transform, new Vector3(0f, 6f, 0f));
			boss.targetBack = Obj("targetBack", b.transform, new Vector3(0f, 6f, 0f));
			boss.stomak = Obj("stomak", b.transform, new Vector3(0f, 2f, 0f));
			boss.ruka = Obj("ruka", b.transform, new Vector3(0f, 0f, -3f));
			boss.ruka.AddComponent<BssovaRuka>();
			// The swung arm reaches back over the four lanes to the racer (a little over 40 behind), around its ray origins.
			Box(boss.ruka, new Vector3(-2f, 0.5f, -38f), new Vector3(24f, 4f, 8f)).isTrigger = true;
			boss.energyBall = Prefab("energyBall", typeof(BossEnergyBall));
			Obj("curving", boss.energyBall.transform).AddComponent<ParticleCurvingEnergyBall>();
			boss.canonShot = Prefab("canonShot", typeof(Boss_Canon_Shot));
			boss.particliPoSinama = Prefab("particliPoSinama", typeof(BossPoSinama));
			Effects(boss, "PojavaBooma", "rukaZaIspaljivanje");
			return b;
		});
	}

	/// <summary>A prefab (when called inside Asset, or made one here) carrying the given scripts.</summary>
	static GameObject Prefab(string name, params Type[] scripts) {
		return Asset(() => {
			GameObject go = Obj(name);
			foreach (Type t in scripts)
				Placeholders.Fill(go.AddComponent(t));
			return go;
		});
	}

	static BoxCollider Box(GameObject go, Vector3 center, Vector3 size) {
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.center = center;
		box.size = size;
		return box;
	}

	static void Set(Component c, string field, object value) {
		c.GetType().GetField(field).SetValue(c, value);
	}

	/// <summary>Every prefab field (GameObject, Transform, or an array of them) left empty gets a blank effect
	/// prefab named after the field, except the named fields (set while running).</summary>
	static void Effects(Component c, params string[] skip) {
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			object value = f.GetValue(c);
			if (Array.IndexOf(skip, f.Name) >= 0 || value != null && !(value is Array && ((Array)value).Length == 0))
				continue;
			if (f.FieldType == typeof(GameObject))
				f.SetValue(c, Prefab(f.Name));
			else if (f.FieldType == typeof(Transform))
				f.SetValue(c, Prefab(f.Name).transform);
			else if (f.FieldType == typeof(GameObject[]) || f.FieldType == typeof(Transform[])) {
				Array a = Array.CreateInstance(f.FieldType.GetElementType(), Placeholders.Length(f.Name));
				for (int i = 0; i < a.Length; i++)
					a.SetValue(f.FieldType == typeof(GameObject[]) ? (object)Prefab(f.Name + i) : Prefab(f.Name + i).transform, i);
				f.SetValue(c, a);
			}
		}
	}
}
