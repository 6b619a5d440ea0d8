// Scene 0, the menu: the main menu, the selection and upgrade screen and the shop, as three sibling roots.
// Root A "MainMenu" (MainMenu's OnGUI: the hub, game modes, campaign); root B "Selection" (MenuSelection.cs) and
// root C "Shop" (MenuShop.cs) start inactive; MainMenu.SwitchScreen opens them, their ShowHideButtons bring A back.
// "w_muzika" (music + click clip) and "Chat"/"Scripts" are roots of their own: ShopBuyButton finds "w_muzika"
// while root A is hidden.
//
// Objects for `tap NAME` (each in front of its root's camera, with a collider):
// Menu:      ChatToggle (UpaliChat). The menu's own buttons are GUI: click X Y at their rects.
// Selection: BackToMenu (to the game-mode/campaign screen), ShopButton, GoToShop (shown when money is short), _NEXT
//            (tutorial only); champion screen: ArrowLeft, ArrowRight, BuyGoldChampion, BuyPCChampion, PlusPower,
//            PlusStamina, PlusHealth, ResetChampion, ChooseChampion; cart screen: CartLeft, CartRight, BuyGoldCart,
//            BuyPCCart, PlusSpeed, PlusArmor, PlusStability, ResetCart, ChooseCart; on both, per stat X after a plus
//            without free points: BuyGoldX, BuyPCX, then TimeX (speed the training up); ready screen: CartCards (the card strip across the middle, slid by `swipe left/right`; the
//            skin cards' strip), Confirm (saves, shows FinishAnimation, loads scene 1).
// Shop:      ShopBack, ShopPrev, ShopNext; page 0 power-ups: BuyPackOfCoins, BuyMagnet, BuyDamage, BuyShield,
//            BuySpeed, BuyUlti (gold) and the same with "PC" appended; page 1 boosters: BuyScoreBooster,
//            BuyScoreBooster2, BuyCoinBooster, BuyCoinBooster2, BuyHeadStart, BuyHeadStart2; page 2: BuyTreasure,
//            BuyTreasurePC, BuyBundleSpacegirl, BuyBundleCowboy; page 3 (real money, never paid): BuySmallBundle,
//            BuyMidBundle, BuyBigBundle, BuySmallCrate, BuyMidCrate, BuyBigCrate.
using System.Reflection;
using UnityEngine;

public static partial class Scenes {
	static void BuildMenu() {
		GameObject menuRoot = Obj("MainMenu");
		GameObject selection = Obj("Selection", null, new Vector3(100f, 0f, 0f));
		GameObject shop = Obj("Shop", null, new Vector3(200f, 0f, 0f));

		GameObject music = Obj("w_muzika");
		AudioSource musicSource = Add<AudioSource>(music);
		musicSource.clip = (AudioClip)Placeholders.Make(typeof(AudioClip), "muzika");
		Add<KontrolaMuzike>(music);
		Add<Klikcanje>(music);
		GameObject chat = Obj("Chat");
		Obj("Scripts", chat.transform);

		Add<AudioSource>(menuRoot);
		MainMenu mm = Add<MainMenu>(menuRoot);
		mm.muzika = musicSource;
		mm.menuCamera = Add<Camera>(Obj("MenuCamera", menuRoot.transform));
		mm.treasCamera = Add<Camera>(Obj("TreasureCamera", menuRoot.transform));
		mm.treasCamera.enabled = false;
		mm.treasure = Obj("Treasure", menuRoot.transform, new Vector3(0f, 0f, 20f));
		Clips(mm.treasure, "Take 001", "VratiBlago");
		mm.achievmentsText = new string[10];
		for (int i = 0; i < mm.achievmentsText.Length; i++)
			mm.achievmentsText[i] = "achievmentsText" + i;
		mm.selectionScreen = selection;
		mm.shopScreen = shop;

		GameObject light = Obj("MenuLight", menuRoot.transform);
		Add<Light>(light).intensity = 1.4f;
		Add<MM_Lighting>(light);
		UpaliChat chatToggle = Btn<UpaliChat>("ChatToggle", menuRoot.transform, 0f, 2.4f);
		foreach (string medal in new[] { "coin", "head500", "score" }) {
			GameObject go = Obj("Medal_" + medal, menuRoot.transform, new Vector3(3f, 2f, 10f));
			Add<SpriteRenderer>(go);
			Add<MedalShower>(go).staJeOvo = medal;
		}
		Add<PowerOffTutorial>(Obj("ChatOffInTutorial", menuRoot.transform)).samoUTutorijalu = chatToggle.gameObject;
		Add<PlaySound>(Obj("MenuSound", menuRoot.transform));

		mm.shopObject = BuildShop(shop, menuRoot);
		BuildSelection(selection, menuRoot, mm.shopObject);
		selection.SetActive(false);
		shop.SetActive(false);
	}

	/// <summary>A placeholder-drawn object at (x, y, z) under parent, with its own material (scripts recolour it).</summary>
	static GameObject Shown(string name, Transform parent, float x, float y, float z = 5f) {
		GameObject go = Obj(name, parent, new Vector3(x, y, z));
		go.AddComponent<Renderer>().sharedMaterial = new Material(name);
		return go;
	}

	/// <summary>A tappable object: drawn, with a box collider facing the camera, and the script T.</summary>
	static T Btn<T>(string name, Transform parent, float x, float y, float z = 5f) where T : Component {
		GameObject go = Shown(name, parent, x, y, z);
		go.AddComponent<BoxCollider>().size = new Vector3(0.6f, 0.4f, 0.05f);
		return Add<T>(go);
	}

	static TextMesh Text(string name, Transform parent, float x = 0f, float y = 0f) {
		return Add<TextMesh>(Obj(name, parent, new Vector3(x, y, 0f)));
	}

	/// <summary>Sets public fields by name (for the Stats and StatsVehicle twins, which share field names only).</summary>
	static void Wire(object target, params object[] nameValue) {
		for (int i = 0; i < nameValue.Length; i += 2)
			target.GetType().GetField((string)nameValue[i], BindingFlags.Public | BindingFlags.Instance).SetValue(target, nameValue[i + 1]);
	}
}
