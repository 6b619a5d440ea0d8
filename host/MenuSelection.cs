// Scene 0, root B: the selection and upgrade screen. The camera carries Player, whose rays click the Buttons under
// it; the champion and cart models stand on a ring around it (the arrows turn the camera 60 degrees a step, in the
// order 0, 3, 2, 1, 4, 5). Screens: champion (arrows, unlock, stat bars) -> cart (the same for the cart) -> ready
// (skin cards, Confirm, which shows FinishAnimation). BackToMenu returns to root A and the champion screen.
// The buttons that open root A (BackToMenu, and the shop's ShopBack) sit at the bottom left, where no GUI button of
// the menu lies: the menu draws in the same click and would take its release too.
using UnityEngine;

public static partial class Scenes {
	static void BuildSelection(GameObject root, GameObject menuRoot, GameObject shopCamera) {
		GameObject shopRoot = shopCamera.transform.root.gameObject;
		GameObject camObj = Obj("SelectionCamera", root.transform);
		Camera cam = Add<Camera>(camObj);
		Player player = Add<Player>(camObj);
		player.animationCamera = Add<AudioSource>(camObj);
		Transform c = camObj.transform;
		player.goldText = Text("Gold", c, -2f, 2.6f);
		player.powercoreText = Text("PowerCores", c, 2f, 2.6f);

		GameObject[] champions = new GameObject[6], carts = new GameObject[6];
		int[] order = { 0, 3, 2, 1, 4, 5 };
		for (int slot = 0; slot < order.Length; slot++) {
			int k = order[slot];
			Vector3 at = Quaternion.Euler(0f, 229f + 60f * slot, 0f) * new Vector3(0f, 0f, 10f);
			champions[k] = Model("Champion" + k, root.transform, at, cam, k, true);
			carts[k] = Model("Cart" + k, root.transform, at + new Vector3(0f, -3f, 0f), cam, k, false);
		}
		player.champions.AddRange(champions);
		player.carts.AddRange(carts);
		Add<TextInfo>(root);
		Add<CharactersShow>(root).lokovani = new[] { Obj("Lock", champions[4].transform), Obj("Lock", champions[1].transform) };

		GameObject champScreen = Obj("ChampionScreen", c), cartScreen = Obj("CartScreen", c), readyScreen = Obj("ReadyScreen", c);
		ShowHideButton back = ShowHide("BackToMenu", c, -3.9f, -2.5f, "meni", new[] { root, cartScreen, readyScreen }, new[] { menuRoot, champScreen });
		back.camera = camObj;
		back.turnCameraIns = back.reset = true;
		ShowHideButton shop = ShowHide("ShopButton", c, 3.9f, 2.5f, "ideShop", new[] { root }, new[] { shopRoot });
		shop.shopObject = shopCamera;
		ShowHideButton gotoShop = ShowHide("GoToShop", c, 3.9f, 1.9f, "ideShop", null, new[] { shopRoot });
		gotoShop.shopObject = shopCamera;
		gotoShop.hide = new[] { gotoShop.gameObject, root };
		NoExitInTutorial noExit = Add<NoExitInTutorial>(Obj("NoExitInTutorial", c));
		noExit.ex1 = back.gameObject;
		noExit.ex2 = shop.gameObject;
		Add<Fade>(Shown("Background", c, 0f, 0f, 9f));
		GameObject next = Shown("_NEXT", c, 3.9f, -2.5f);
		next.AddComponent<BoxCollider>().enabled = false;
		Add<TutorialEngine>(next);

		// The champion screen is active when the root opens, so its Stats start before Player first redraws them.
		string[] stats = { "Power", "Stamina", "Health", "Speed", "Armor", "Stability" };
		player.svs = new StatsVehicle[3];
		for (int screen = 0; screen < 2; screen++) {
			bool champ = screen == 0;
			string what = champ ? "Champion" : "Cart";
			Transform t = (champ ? champScreen : cartScreen).transform;
			Arrow(champ ? "ArrowLeft" : "CartLeft", t, -3.9f, -60f, champ, camObj);
			Arrow(champ ? "ArrowRight" : "CartRight", t, 3.9f, 60f, champ, camObj);
			Unlock(t.gameObject, what, champ, gotoShop.gameObject);
			TextMesh points = Text(what + "PointsText", Obj(what + "Points", t).transform, 2.4f, 1.4f);
			GameObject reset = champ ? Btn<ResetPoints>("ResetChampion", t, 3.2f, 1.4f).gameObject : Btn<ResetingPoints>("ResetCart", t, 3.2f, 1.4f).gameObject;
			Wire(reset.GetComponent<MonoBehaviour>(), "gotoShop", gotoShop.gameObject, "isChamp", champ);
			for (int i = 0; i < 3; i++) {
				MonoBehaviour panel;
				if (champ)
					panel = StatPanel<Stats>(stats[i], t, 2f - 0.6f * i, (Player.StatsType)i, gotoShop.gameObject);
				else
					panel = player.svs[i] = StatPanel<StatsVehicle>(stats[i + 3], t, 2f - 0.6f * i, (Player.StatsType)(i + 3), gotoShop.gameObject);
				UnlocatedPoints up = Add<UnlocatedPoints>(panel.gameObject);
				up.isChamp = champ;
				up.pointsText = points;
				up.resetButton = reset;
			}
		}
		// Back to the first slot, where cart 0 (chosenVehicle is 0 here) stands.
		ShowHideButton chooseChampion = ShowHide("ChooseChampion", champScreen.transform, 0f, -2.5f, "champButton", new[] { champScreen }, new[] { cartScreen });
		chooseChampion.camera = camObj;
		chooseChampion.turnCameraIns = true;
		ShowHide("ChooseCart", cartScreen.transform, 0f, -2.5f, "cartGUI", new[] { cartScreen }, new[] { readyScreen });

		CartCards(readyScreen.transform);
		// Player clicks the first Button on the object: the ShowHideButton, which shows FinishAnimation.
		ShowHideButton confirm = ShowHide("Confirm", readyScreen.transform, 0f, -2.5f, "confirm", new GameObject[0], new[] { Finish(root, c) });
		Add<ConfrmButton>(confirm.gameObject);
		Add<ConfirmandUpload>(confirm.gameObject);

		cartScreen.SetActive(false);
		readyScreen.SetActive(false);
		gotoShop.gameObject.SetActive(false);
		camObj.transform.localEulerAngles = new Vector3(0f, 229f, 0f);
	}

	/// <summary>A champion or cart: RotateCharacter on a BoxCollider, one skin model (AnimationManager) per level.</summary>
	static GameObject Model(string name, Transform parent, Vector3 position, Camera cam, int index, bool champion) {
		GameObject go = Obj(name, parent, position);
		go.AddComponent<BoxCollider>().size = champion ? new Vector3(1f, 2f, 1f) : new Vector3(2f, 1f, 2f);
		RotateCharacter rc = Add<RotateCharacter>(go);
		rc.cam = cam;
		rc.isChampion = champion;
		rc.levels = new AnimationManager[champion ? 4 : 3];
		for (int s = 0; s < rc.levels.Length; s++) {
			GameObject skin = Obj(name + "Skin" + s, go.transform);
			rc.levels[s] = Add<AnimationManager>(skin);
			rc.levels[s].chosenNumb = index;
			rc.levels[s].isChampion = champion;
			if (champion)
				Clips(skin, "Select", "selectidle");
			skin.SetActive(s == 0);
		}
		rc.fxParticle = Obj(name + "Fx", go.transform);
		rc.fxParticle.SetActive(false);
		return go;
	}

	static ShowHideButton ShowHide(string name, Transform parent, float x, float y, string ime, GameObject[] hide, GameObject[] show) {
		ShowHideButton b = Btn<ShowHideButton>(name, parent, x, y);
		b.ime = ime;
		b.hide = hide;
		b.show = show;
		return b;
	}

	static void Arrow(string name, Transform parent, float x, float degrees, bool champion, GameObject camera) {
		ButtonMove b = Btn<ButtonMove>(name, parent, x, 0f);
		b.camera = camera;
		b.moveCameraBy = new Vector3(0f, degrees, 0f);
		b.isCharacter = champion;
	}

	/// <summary>The lock sign and the gold and power-core unlock buttons (with price labels) of a champion or cart.</summary>
	static void Unlock(GameObject screen, string what, bool champ, GameObject gotoShop) {
		ShopChampOrCart sc = Add<ShopChampOrCart>(screen);
		sc.isChamp = champ;
		sc.lockBtn = Shown(what + "Lock", screen.transform, 0f, -1.2f);
		sc.pozadinaBtn = Obj(what + "BuyBackground", screen.transform);
		sc.shopBtn = Obj(what + "Buy", screen.transform);
		foreach (bool gold in new[] { true, false }) {
			BuyChampOrCart b = Btn<BuyChampOrCart>((gold ? "BuyGold" : "BuyPC") + what, sc.shopBtn.transform, gold ? -1f : 1f, -1.7f);
			b.isChamp = champ;
			b.isGold = gold;
			b.gotoShop = gotoShop;
			b.no = Text(b.name + "Price", b.transform);
		}
	}

	/// <summary>The cart's name and passive and its three skin cards on a strip that ScrollCard slides.</summary>
	static void CartCards(Transform parent) {
		GameObject info = Obj("CartInfo", parent, new Vector3(0f, 0.5f, 5f));
		InfoWritterVehicle iw = Add<InfoWritterVehicle>(info);
		TextMesh passive = Text("CartPassive", info.transform, 0f, 0.5f);
		Add<TextMeshMultiline>(passive.gameObject);
		iw.textmesh = new[] { Text("CartName", info.transform, 0f, 0.8f), passive };
		GameObject strip = Obj("CartCards", info.transform);
		strip.AddComponent<BoxCollider>().size = new Vector3(3.6f, 0.8f, 0.05f);
		Add<ScrollCard>(strip);
		iw.cards = new Transform[3];
		iw.pointsToUnlock = new TextMesh[3];
		for (int i = 0; i < iw.cards.Length; i++) {
			GameObject card = Obj("Card" + i, strip.transform, new Vector3(1.2f * i, 0f, 0f));
			foreach (string part in new[] { "imagePlaceHolder", "iconLock", "iconunlock" })
				Obj(part, card.transform);
			iw.pointsToUnlock[i] = Text("Card" + i + "Unlock", card.transform);
			Text("Card" + i + "Cost", iw.pointsToUnlock[i].transform);
			iw.cards[i] = card.transform;
		}
	}

	/// <summary>A Stats or StatsVehicle bar as PlusButton and Stats expect: the plus a direct child, the time and
	/// buy buttons grandchildren under the holders the bar toggles; buy children 0 and 1 carry the two prices.</summary>
	static T StatPanel<T>(string stat, Transform parent, float y, Player.StatsType type, GameObject gotoShop) where T : MonoBehaviour {
		GameObject panel = Obj(stat + "Panel", parent);
		T bar = Add<T>(panel);
		GameObject time = Obj(stat + "Time", panel.transform), buy = Obj(stat + "Buy", panel.transform);
		Btn<PlusButton>("Time" + stat, time.transform, -2.5f, y).value = "time";
		PlusButton buyGold = Btn<PlusButton>("BuyGold" + stat, buy.transform, -1.8f, y), buyPC = Btn<PlusButton>("BuyPC" + stat, buy.transform, -1.1f, y);
		buyGold.value = "buygold";
		buyPC.value = "buycores";
		Add<TextMesh>(buyGold.gameObject);
		Add<TextMesh>(buyPC.gameObject);
		// points: empty, not null, as Unity deserializes a public array (Player walks it before Stats.Start).
		Wire(bar, "points", new GameObject[0], "statsType", type, "point", Shown(stat + "Point", panel.transform, -0.4f, y),
			"plusButton", Btn<PlusButton>("Plus" + stat, panel.transform, -3.2f, y).gameObject, "timeButton", time, "buyButton", buy,
			"timeText", Text(stat + "TimeLeft", time.transform), "priceText", Text(stat + "SpeedUpPrice", time.transform), "gotoShop", gotoShop);
		if (bar is Stats)
			(bar as Stats).progressBar = Obj(stat + "Bar", panel.transform);
		time.SetActive(false);
		buy.SetActive(false);
		return bar;
	}

	/// <summary>The confirm's show: the chosen rider on the chosen cart, the loading bar and the loading screen.</summary>
	static GameObject Finish(GameObject root, Transform camera) {
		GameObject finish = Obj("FinishAnimation", root.transform);
		Add<AudioSource>(finish);
		FinishAnimation fa = Add<FinishAnimation>(finish);
		fa.guicamera = camera;
		fa.scale = Obj("LoadingBar", finish.transform).transform;
		fa.loadingScreen = Obj("LoadingScreen", finish.transform);
		Add<GUITexture>(fa.loadingScreen);
		Add<LoadingScreen>(fa.loadingScreen);
		fa.loadingScreen.SetActive(false);
		fa.TutorijalPopup = Obj("TutorialPopup", finish.transform);
		fa.TutorijalPopup.SetActive(false);
		finish.SetActive(false);
		return finish;
	}
}
