// Scene 0, root C: the shop. The camera carries ShopControll, whose rays click the Buttons under it (back, page
// arrows); the items are BuyBooster / ShopBuyButton objects that take OnMouseDown. Four pages (Renderer + ShopFade):
// power-ups, boosters, chest and bundles, power-core packs.
using UnityEngine;

public static partial class Scenes {
	/// <summary>Builds root C and returns its camera (MainMenu.shopObject).</summary>
	static GameObject BuildShop(GameObject root, GameObject menuRoot) {
		GameObject camObj = Obj("ShopCamera", root.transform);
		Add<Camera>(camObj);
		ShopControll sc = Add<ShopControll>(camObj);
		Transform c = camObj.transform;
		sc.goldText = Text("ShopGold", c, -2f, 2.6f);
		sc.powercoreText = Text("ShopPowerCores", c, 2f, 2.6f);
		ShowHide("ShopBack", c, -3.9f, -2.5f, "shopBack", new[] { root }, new[] { menuRoot });
		foreach (bool right in new[] { false, true }) {
			ShopMoveButton m = Btn<ShopMoveButton>(right ? "ShopNext" : "ShopPrev", c, right ? 3.9f : -3.9f, 0f);
			m.sc = sc;
			m.isRight = right;
		}
		foreach (string name in new[] { "PowerUpsPage", "BoostersPage", "ChestPage", "PowerCoresPage" }) {
			GameObject page = Shown(name, c, 0f, 0f, 0f);
			Add<ShopFade>(page);
			sc.screens.Add(page);
		}

		// Power-ups: gold and power-core buttons, the level marks (levelholder) and the current/next value labels.
		string[] powerUps = { "PackOfCoins", "Magnet", "Damage", "Shield", "Speed", "Ulti" };
		int[] powerUpIndex = { 0, 1, 2, 3, 10, 12 };
		string[] powerUpBoost = { "gold", "magnet", "damage", "defense", "speed", "ulti" };
		Transform p = sc.screens[0].transform;
		for (int i = 0; i < powerUps.Length; i++) {
			float y = 2f - 0.7f * i;
			GameObject levels = Obj(powerUps[i] + "Levels", p);
			for (int n = 0; n < 4; n++)
				Shown(powerUps[i] + "Level" + n, levels.transform, -1.6f + 0.25f * n, y);
			Booster("Buy" + powerUps[i], p, 0.6f, y, powerUpIndex[i], false).levelholder = levels;
			Booster("Buy" + powerUps[i] + "PC", p, 1.4f, y, powerUpIndex[i], true).levelholder = levels;
			Increase inc = Add<Increase>(Obj(powerUps[i] + "Increase", p));
			inc.kojiJeBoost = powerUpBoost[i];
			inc.currentNumber = Text(powerUps[i] + "Now", inc.transform, -3f, y).gameObject;
			inc.upgradeNumber = Text(powerUps[i] + "Next", inc.transform, -2.4f, y).gameObject;
		}

		// Boosters (price and label come from the scene): one and two of each, and the count owned.
		p = sc.screens[1].transform;
		string[] boosters = { "ScoreBooster", "CoinBooster", "HeadStart" };
		int[,] boosterIndex = { { 4, 8 }, { 5, 9 }, { 6, 7 } };
		string[] boosterKind = { "mission", "coin", "head" };
		for (int i = 0; i < boosters.Length; i++) {
			float y = 1.5f - 1f * i;
			Booster("Buy" + boosters[i], p, 0.6f, y, boosterIndex[i, 0], false, 100);
			Booster("Buy" + boosters[i] + "2", p, 1.4f, y, boosterIndex[i, 1], false, 200);
			IncreaseBoost owned = Add<IncreaseBoost>(Obj(boosters[i] + "Owned", p));
			owned.kojiJeBoost = boosterKind[i];
			owned.currentNumber = Text(boosters[i] + "Count", owned.transform, -1f, y).gameObject;
		}

		// The chest (opens the lottery in the menu) with its sparkle while pending, and the two champion+cart bundles.
		p = sc.screens[2].transform;
		Booster("BuyTreasure", p, -1f, 1f, 11, false);
		Booster("BuyTreasurePC", p, 1f, 1f, 11, true);
		KupljenTreasure chest = Add<KupljenTreasure>(Obj("Chest", p));
		chest.sparkle = Obj("ChestSparkle", chest.transform);
		Booster("BuyBundleSpacegirl", p, -1f, -0.5f, 13, false, 5000);
		Booster("BuyBundleCowboy", p, 1f, -0.5f, 14, false, 5000);

		// Real-money packs with the power cores each would bring: they glow and click, and the store answers unpaid.
		p = sc.screens[3].transform;
		string[] packs = { "BuySmallBundle", "BuyMidBundle", "BuyBigBundle", "BuySmallCrate", "BuyMidCrate", "BuyBigCrate" };
		int[] cores = { 50, 150, 500, 20, 60, 200 };
		for (int i = 0; i < packs.Length; i++) {
			ShopBuyButton b = Btn<ShopBuyButton>(packs[i], p, -1.5f + 1.5f * (i % 3), i < 3 ? 1f : -0.5f);
			b.wantedPowerCores = cores[i];
			Add<AudioSource>(b.gameObject);
			b.glow = Obj(packs[i] + "Glow", b.transform);
			b.glow.SetActive(false);
		}

		for (int i = 1; i < sc.screens.Count; i++)
			sc.screens[i].SetActive(false);
		return camObj;
	}

	/// <summary>A BuyBooster item: Collider, AudioSource and its price TextMesh on the same object.</summary>
	static BuyBooster Booster(string name, Transform page, float x, float y, int poIndex, bool pc, int price = 100) {
		BuyBooster b = Btn<BuyBooster>(name, page, x, y);
		Add<AudioSource>(b.gameObject);
		Add<TextMesh>(b.gameObject).text = price.ToString();
		b.poIndex = poIndex;
		b.isPC = pc;
		b.price = price;
		return b;
	}
}
