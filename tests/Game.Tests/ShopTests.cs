/*
 * Drives scene 0 through GameHost clicks and named taps, then checks the Variables behind
 * MainMenu.variables and the objects on the screen. Every test starts from Play.Fresh through one
 * of the Open helpers, so gold starts at 19990 and power cores at 5, and the expected sums count
 * down from those. Tap asserts the object exists and then waits past the button animations, so
 * each step sees the settled screen. Direct GameHost.Tap calls with shorter waits check what
 * happens while a button is still animating. Most job tests end with NoErrors, which requires an
 * empty engine error log.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The selection screen and the shop of scene 0, each job through its tappable objects.</summary>
public class ShopTests {
	/// <summary>
	/// A getter rather than a stored copy, so each use reads whatever MainMenu.variables holds at
	/// that moment, also after Play.Fresh or Play.Restart.
	/// </summary>
	static Variables V { get { return MainMenu.variables; } }

	/// <summary>The hub's Start, then "free with bots": the selection screen on champion 0.</summary>
	static Player OpenSelection() {
		Play.Fresh();
		// Click inside the hub's Start rectangle, then on the mode choice's free-with-bots button;
		// the 1.5 s wait covers the change of screen before the camera is looked up.
		GameHost.Click(60, 60);
		GameHost.Click(480, 440);
		GameHost.Wait(1.5f);
		// GameObject.Find returns only active objects, so this fails if the selection screen is
		// not shown yet.
		return GameObject.Find("SelectionCamera").GetComponent<Player>();
	}

	/// <summary>The hub's Shop button: the shop on its first page.</summary>
	static void OpenShop() {
		Play.Fresh();
		// The click falls inside btnShop's rectangle (800,0,133,118).
		GameHost.Click(800, 60);
		GameHost.Wait(1f);
	}

	/// <summary>The champion and the cart 0 owned, the cart upgraded so often, then on to the ready screen.</summary>
	static Player OpenReadyScreen(int cartUpgrades) {
		Player player = OpenSelection();
		// Locked 2 is the owned state; ChooseChampion and ChooseCart move on only with it.
		V.champions[0].Locked = V.vehicle[0].Locked = 2;
		V.vehicle[0].UpgradedPoints = cartUpgrades;
		Tap("ChooseChampion");
		Tap("ChooseCart");
		return player;
	}

	/// <summary>A tap on the named object, then time for the buttons' animations (1.1 s out and in) and delayed steps.</summary>
	static void Tap(string name) {
		// GameHost.Tap returns false when no object of that name can be tapped, so a missing
		// button fails here with its name instead of later on a null.
		Assert.True(GameHost.Tap(name), name + " is not on the screen");
		GameHost.Wait(1.2f);
	}

	static bool Shown(string name) {
		// Find ignores inactive objects, so a hidden object counts as not shown.
		return GameObject.Find(name) != null;
	}

	static string Text(string name) {
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}

	static void NoErrors() {
		// Any error the engine logged during the test fails it here.
		Assert.Empty(Engine.errors);
	}

	// Jobs

	[Fact]
	public void ArrowsBrowseTheChampionsAndCartsInTheirOrder() {
		Player player = OpenSelection();
		// Champions 4 and 1 start unowned, so their previews show an active Lock child.
		Assert.True(player.champions[4].transform.FindChild("Lock").gameObject.activeSelf);
		Assert.True(player.champions[1].transform.FindChild("Lock").gameObject.activeSelf);
		int[] seen = new int[5];
		// Five right taps from champion 0 visit all the others; the recorded chosenChampion values
		// give the display order, which is not index order.
		for (int i = 0; i < 5; i++) {
			Tap("ArrowRight");
			seen[i] = V.chosenChampion;
		}
		Assert.Equal(new[] { 3, 2, 1, 4, 5 }, seen);
		// Each step turns the rig 60 degrees from 229, so after five steps the yaw is (229 + 300)
		// mod 360 = 169, compared to one decimal place.
		Assert.Equal((229f + 5 * 60f) % 360f, player.transform.eulerAngles.y, 1);
		// At the end of the list the right arrow's collider is switched off, so further taps do
		// nothing.
		Assert.False(GameObject.Find("ArrowRight").GetComponent<Collider>().enabled);
		// With 10 upgraded points the shown champion's RotateCharacter switches to levels[1] and
		// turns on its particle effect within a frame.
		V.champions[5].UpgradedPoints = 10;
		GameHost.Wait(0.1f);
		RotateCharacter preview = player.champions[5].GetComponent<RotateCharacter>();
		Assert.Same(preview.levels[1].gameObject, preview.level);
		Assert.True(preview.fxParticle.activeSelf);

		// One step left from champion 5 lands on 4, the previous entry in that order.
		Tap("ArrowLeft");
		Assert.Equal(4, V.chosenChampion);
		// Owning the champion is enough for the Lock overlay to hide on the next update, with no
		// tap needed.
		V.champions[4].Locked = 2;
		GameHost.Wait(0.1f);
		Assert.False(player.champions[4].transform.FindChild("Lock").gameObject.activeSelf);
		Tap("ChooseChampion");
		// Carts have their own arrows; two steps right from cart 0 reach cart 2.
		Tap("CartRight");
		Tap("CartRight");
		Assert.Equal(2, V.chosenVehicle);
		NoErrors();
	}

	[Fact]
	public void ButtonsLeadThroughTheScreensToTheShopAndTheMenu() {
		OpenSelection();
		Tap("ChooseChampion");
		// Champion 0 is not owned yet, so ChooseChampion leaves the champion screen in place.
		Assert.False(Shown("CartScreen"));
		V.champions[0].Locked = V.vehicle[0].Locked = 2;
		Tap("ChooseChampion");
		Assert.False(Shown("ChampionScreen"));
		Assert.True(Shown("CartScreen"));
		Tap("ChooseCart");
		Assert.False(Shown("CartScreen"));
		Assert.True(Shown("ReadyScreen"));
		// BackToMenu removes the whole Selection object and returns to the hub's mode choice,
		// where free with bots shows again.
		Tap("BackToMenu");
		Assert.False(Shown("Selection"));
		Assert.Contains("button freeWithBotsBtn", GameHost.Look());

		GameHost.Click(480, 440);
		GameHost.Wait(1.5f);
		Assert.True(Shown("ChampionScreen"));
		// The shop opened from the selection starts on the power-ups page, and ShopBack leads to
		// the hub's main menu, not back to the selection.
		Tap("ShopButton");
		Assert.False(Shown("Selection"));
		Assert.True(Shown("PowerUpsPage"));
		Tap("ShopBack");
		Assert.False(Shown("Shop"));
		Assert.True(Shown("MainMenu"));
		NoErrors();
	}

	[Fact]
	public void UnlockingAChampionPaysAndIsRefusedWhenTheMoneyIsShort() {
		OpenSelection();
		// Champion 0 costs 150 cores against the 5 of a fresh install, so the purchase is refused,
		// nothing is charged and GoToShop appears.
		Tap("BuyPCChampion");
		Assert.Equal(1, V.champions[0].Locked);
		Assert.Equal(5, V.powercores);
		Assert.True(Shown("GoToShop"));
		// 8500 gold fits within 19990, so this purchase sets Locked to 2 and hides its own button.
		Tap("BuyGoldChampion");
		Assert.Equal(2, V.champions[0].Locked);
		Assert.Equal(19990 - 8500, V.gold);
		Assert.False(Shown("BuyGoldChampion"));
		NoErrors();
	}

	[Fact]
	public void ChampionStatsTakeAFreePointOrAPaidTrainingThatPowerCoresSpeedUp() {
		OpenSelection();
		Champion nordic = V.champions[0];
		nordic.Locked = 2;
		// PlusStamina uses the single free point at once, which raises Stamina to 9 at no gold
		// cost.
		nordic.UnlocatedPoints = 1;
		Tap("PlusStamina");
		Assert.Equal(9, nordic.Stamina);
		Assert.Equal(0, nordic.UnlocatedPoints);
		Assert.Equal(19990, V.gold);

		// With no free point left, PlusPower offers a paid training. It is priced 200 gold or 2
		// cores here; with 3 upgrades made it is 400 and 4, and 99 gold does not cover the
		// training with none made.
		Tap("PlusPower");
		Assert.Equal("200", Text("BuyGoldPower"));
		Assert.Equal("2", Text("BuyPCPower"));
		Tap("BuyGoldPower");
		Assert.Equal(19990 - 200, V.gold);
		// The training runs in slot 1. UpgradedPoints counts it at once, while Power rises from 8
		// to 9 only when the training ends.
		Assert.True(nordic.IsTraining(1));
		Assert.Equal(8, nordic.Power);
		Assert.Equal(2, nordic.UpgradedPoints);
		// TimePower ends the training early for power cores; here it costs one, taking 5 to 4.
		Tap("TimePower");
		Assert.Equal(4, V.powercores);
		Assert.False(nordic.IsTraining(1));
		Assert.Equal(9, nordic.Power);
		NoErrors();
	}

	[Fact]
	public void CartStatsTakeAFreePointOrAPaidTraining() {
		OpenSelection();
		V.champions[0].Locked = 2;
		Tap("ChooseChampion");
		// 152 cores cover the cart's 150-core price and leave the 2 asserted below.
		V.powercores = 152;
		Tap("BuyPCCart");
		Vehicle cart = V.vehicle[0];
		Assert.Equal(2, cart.Locked);
		Assert.Equal(2, V.powercores);

		cart.UnlocatedPoints = 1;
		Tap("PlusStability");
		Assert.Equal(9, cart.Stability);
		Tap("PlusArmor");
		Assert.Equal("200", Text("BuyGoldArmor"));
		// BuyPCArmor spends the 2 remaining cores, the core price shown beside the 200 gold one.
		Tap("BuyPCArmor");
		Assert.Equal(0, V.powercores);
		Assert.True(cart.IsTraining(1));
		// Moving the end time into the past lets the next update finish the training without a
		// speed-up.
		cart.SetTraining(1, DateTime.Now.AddSeconds(-1));	// the ten minutes are over
		GameHost.Wait(0.1f);
		Assert.False(cart.IsTraining(1));
		Assert.Equal(9, cart.Armor);
		Assert.Equal(2, cart.UpgradedPoints);
		// Once the training is over, the plus button shows again for the next upgrade.
		Assert.True(Shown("PlusArmor"));
		NoErrors();
	}

	[Fact]
	public void ResetTurnsTheUpgradesIntoFreePointsFor350Gold() {
		OpenSelection();
		Champion nordic = V.champions[0];
		nordic.Locked = V.vehicle[0].Locked = 2;
		nordic.Power = 10;
		nordic.UpgradedPoints = 2;
		// Reset charges 350 gold and takes the 2 upgraded points off Power (10 to 8), giving them
		// back as free points.
		Tap("ResetChampion");
		Assert.Equal(19990 - 350, V.gold);
		Assert.Equal(8, nordic.Power);
		Assert.Equal(2, nordic.UnlocatedPoints);
		Assert.Equal(0, nordic.UpgradedPoints);
		Assert.Equal("2", Text("ChampionPointsText"));
		// The reset button hides while free points are waiting to be spent.
		Assert.False(Shown("ResetChampion"));

		// The cart reset charges another 350, which makes 700 in all, and takes its one upgrade
		// off Speed (9 to 8).
		Tap("ChooseChampion");
		V.vehicle[0].Speed = 9;
		V.vehicle[0].UpgradedPoints = 1;
		Tap("ResetCart");
		Assert.Equal(19990 - 700, V.gold);
		Assert.Equal(8, V.vehicle[0].Speed);
		Assert.Equal(1, V.vehicle[0].UnlocatedPoints);
		NoErrors();
	}

	[Fact]
	public void TheReadyScreenShowsTheCartAndItsSkinCards() {
		// With 20 cart upgrades, card 1 shows no unlock text while card 2 still shows its
		// requirement and its price in gold and cores.
		Player player = OpenReadyScreen(20);
		string screen = GameHost.Look();
		Assert.Contains("text CartName: Nordic cart", screen);
		// Look prints the inserted line break escaped, so the expected text holds a backslash
		// followed by n.
		Assert.Contains("text CartPassive: Passive: 1% of maximum health\\nregenerated per second.", screen);
		Assert.DoesNotContain("Card1Unlock", screen);
		Assert.Contains("text Card2Unlock: 10 points to unlock", screen);
		Assert.Contains("text Card2Cost: 25500 gold or 255 PCs", screen);
		Assert.False(player.carts[0].GetComponent<BoxCollider>().enabled);
		NoErrors();
	}

	[Fact]
	public void TheShopPagesSellPowerUpsBoostersTheChestAndBundles() {
		OpenShop();
		// The first magnet level costs 600 gold (part of the sum below); afterwards the button
		// shows the next price, 1000, and plays its click sound.
		Tap("BuyMagnet");
		Assert.Equal(1, MainMenu.powerUpCoinMagnetLevel);
		string screen = GameHost.Look();
		Assert.Contains("text BuyMagnet: 1000", screen);
		Assert.Contains("sound BuyMagnet: klik", screen);
		// Level marks count from 0, so after one level MagnetLevel0 is lit and MagnetLevel1 is
		// not.
		Assert.True(Shown("MagnetLevel0"));
		Assert.False(Shown("MagnetLevel1"));

		Tap("ShopNext");
		Assert.False(Shown("PowerUpsPage"));
		// The two-booster pack costs 200 gold and sets bonusCoinBoosterInt and its counter text to
		// 2.
		Tap("BuyCoinBooster2");
		Assert.Equal(2, MainMenu.bonusCoinBoosterInt);
		Assert.Equal("2", Text("CoinBoosterCount"));
		Tap("ShopNext");
		// The bundle costs 5000 gold and leaves champion 4 and cart 4 at Locked 1.
		Tap("BuyBundleSpacegirl");
		Assert.Equal(1, V.champions[4].Locked);
		Assert.Equal(1, V.vehicle[4].Locked);
		// Bought again once the champion is owned, the bundle leaves it owned.
		V.champions[4].Locked = 2;
		Tap("BuyBundleSpacegirl");
		Assert.Equal(2, V.champions[4].Locked);
		// The treasure chest costs 1000 gold and sets ukljuciBlagoSad.
		Tap("BuyTreasure");
		Assert.True(MainMenu.ukljuciBlagoSad);
		// 19990 − 600 (magnet) − 200 (boosters) − 5000 − 5000 (bundle twice) − 1000 (chest) =
		// 8190.
		Assert.Equal(19990 - 600 - 200 - 5000 - 5000 - 1000, V.gold);

		Tap("ShopPrev");
		Assert.True(Shown("BoostersPage"));
		// From a shop opened in the hub, ShopBack returns to the hub, where the try-luck button
		// shows.
		Tap("ShopBack");
		Assert.Contains("button tryLuckTxt", GameHost.Look());
		NoErrors();
	}

	[Fact]
	public void RealMoneyPacksClickButCreditNothing() {
		OpenShop();
		// Three Next taps reach the page of real-money packs.
		for (int i = 0; i < 3; i++)
			Tap("ShopNext");
		// Giving the pack 100 cores to credit would make a credit show in the total; without a
		// paid answer from Billing, none arrives.
		GameObject.Find("BuySmallBundle").GetComponent<ShopBuyButton>().wantedPowerCores = 100;
		Tap("BuySmallBundle");
		Assert.Equal(5, V.powercores);
		Assert.False(MainMenu.achPurchasePowerCores);
		Assert.Contains("sound BuySmallBundle: klik", GameHost.Look());
		// The pack's glow is hidden after the tap.
		Assert.False(Shown("BuySmallBundleGlow"));
		NoErrors();
	}

	[Fact]
	public void ConfirmSavesTheSelectionAndLoadsTheRace() {
		OpenSelection();
		// Champion 3 is the first step right from champion 0 in the browsing order.
		V.champions[3].Locked = V.vehicle[0].Locked = 2;
		Tap("ArrowRight");
		Tap("ChooseChampion");
		Tap("ChooseCart");
		Tap("Confirm");
		// Confirm loads scene 1 after a delay that the 2 s wait covers.
		GameHost.Wait(2f);
		Assert.Equal(1, GameHost.Scene);
		NoErrors();
		// After the restart, the chosen champion and its ownership are still there, so Confirm
		// saved them before loading.
		Play.Restart();
		Assert.Equal(3, V.chosenChampion);
		Assert.Equal(2, V.champions[3].Locked);
	}

	[Fact]
	public void InTheRaceCoinsBananasAndAvatarsAreCollected() {
		OpenReadyScreen(0);
		Tap("Confirm");
		// Four seconds let the race scene load and the racer get going before pickups are placed.
		GameHost.Wait(4f);
		GameObject racer = GameObject.Find("_PLAYER");
		int gold = V.gold;
		// A coin adds 2 gold. A banana only raises the racer's banane count. An avatar adds 1 gold
		// and 10 cores (5 to 15) and shows the 10-core notice.
		Pickup("coins", racer);
		Assert.Equal(gold + 2, V.gold);
		Pickup("banane", racer);
		Assert.Equal(1, racer.GetComponent<PlayerCtrl>().banane);
		Assert.Equal(gold + 2, V.gold);
		Pickup("avatari", racer);
		Assert.Equal(gold + 3, V.gold);
		Assert.Equal(15, V.powercores);
		Assert.Contains("texture pokAvatar10pcTxt", GameHost.Look());
		NoErrors();
	}

	/// <summary>One from the pool a little ahead of the racer in its lane, where the run brings it to the cart.</summary>
	static void Pickup(string pool, GameObject racer) {
		// The pooled object is placed 5 units ahead on z; the half-second wait lets the moving
		// racer reach it.
		PullManager.GetPull(pool).PullObject(racer.transform.position + new Vector3(0f, 0f, 5f), Vector3.zero, false);
		GameHost.Wait(0.5f);
	}

	// Rules

	[Fact]
	public void UnlockPricesGoByTheChampion() {
		OpenSelection();
		// Champion 0 costs 8500 gold or 150 cores; three steps right reach champion 1 at 12000 or
		// 250.
		Assert.Equal("8500", Text("BuyGoldChampionPrice"));
		Assert.Equal("150", Text("BuyPCChampionPrice"));
		V.champions[1].Locked = 1;
		for (int i = 0; i < 3; i++)
			Tap("ArrowRight");
		Assert.Equal("12000", Text("BuyGoldChampionPrice"));
		Assert.Equal("250", Text("BuyPCChampionPrice"));
		// One gold short of 12000: the purchase is refused, nothing is charged, and the shop is
		// offered.
		V.gold = 11999;
		Tap("BuyGoldChampion");
		Assert.Equal(1, V.champions[1].Locked);
		Assert.Equal(11999, V.gold);
		Assert.True(Shown("GoToShop"));
		// Two more steps reach champion 5, which has no gold price, only 350 cores.
		Tap("ArrowRight");
		Tap("ArrowRight");
		Assert.False(Shown("BuyGoldChampionPrice"));
		Assert.Equal("350", Text("BuyPCChampionPrice"));
	}

	[Fact]
	public void AQuickSecondTapOnAnArrowDoesNotPassTheListEnd() {
		Player player = OpenSelection();
		for (int i = 0; i < 4; i++)
			Tap("ArrowRight");
		// The fifth tap starts the move to the last champion. A second tap 0.1 s later, while the
		// arrow still animates, must not push the index or the rotation past the end.
		Assert.True(GameHost.Tap("ArrowRight"));
		GameHost.Wait(0.1f);
		GameHost.Tap("ArrowRight");
		GameHost.Wait(1f);
		Assert.Equal(5, V.chosenChampion);
		Assert.Equal((229f + 5 * 60f) % 360f, player.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void ChampionFiveIsNotSoldForGold() {
		OpenSelection();
		for (int i = 0; i < 5; i++)
			Tap("ArrowRight");
		// Whatever its starting Locked value, the gold button changes nothing and, unlike a
		// refusal for short money, offers no shop.
		int locked = V.champions[5].Locked;
		Tap("BuyGoldChampion");
		Assert.Equal(locked, V.champions[5].Locked);
		Assert.Equal(19990, V.gold);
		Assert.False(Shown("GoToShop"));
	}

	[Fact]
	public void ACartIsPricedByItselfNotByTheChosenChampion() {
		OpenSelection();
		// Champion 5 is owned and chosen, yet the cart shows its own price of 150 cores and is
		// bought for 8500 gold.
		V.champions[5].Locked = 2;
		for (int i = 0; i < 5; i++)
			Tap("ArrowRight");
		Tap("ChooseChampion");
		Assert.Equal("150", Text("BuyPCCartPrice"));
		Tap("BuyGoldCart");
		Assert.Equal(2, V.vehicle[0].Locked);
		Assert.Equal(19990 - 8500, V.gold);
	}

	[Fact]
	public void EachUpgradeCostsAndLastsLongerAndASpeedUpCostsACoreATenMinutes() {
		OpenSelection();
		Champion nordic = V.champions[0];
		nordic.Locked = 2;
		// With 3 upgrades made, the next health training costs 400 gold or 4 cores and lasts 20
		// minutes, asserted to within 0.1 minute.
		nordic.UpgradedPoints = 3;
		V.powercores = 10;
		Tap("PlusHealth");
		Assert.Equal("400", Text("BuyGoldHealth"));
		Assert.Equal("4", Text("BuyPCHealth"));
		Tap("BuyPCHealth");
		Assert.Equal(6, V.powercores);
		Assert.InRange((nordic.TimeTraining(2) - DateTime.Now).TotalMinutes, 19.9, 20);
		nordic.SetTraining(2, DateTime.Now.AddMinutes(47.5));	// 47 minutes left
		GameHost.Wait(0.1f);
		Assert.Equal("4", Text("HealthSpeedUpPrice"));
		// Three cores are below the 4-core speed-up, so it is refused with the shop offer; four
		// cores finish it, and Health becomes 9.
		V.powercores = 3;
		Tap("TimeHealth");
		Assert.True(nordic.IsTraining(2));
		Assert.True(Shown("GoToShop"));
		V.powercores = 4;
		Tap("TimeHealth");
		Assert.Equal(0, V.powercores);
		Assert.Equal(9, nordic.Health);
	}

	[Fact]
	public void ATrainingShortOfGoldIsRefusedAndOffersTheShop() {
		OpenSelection();
		Champion nordic = V.champions[0];
		nordic.Locked = 2;
		// With gold at 99 the training is refused: nothing is charged, slot 1 stays idle, and the
		// shop is offered.
		V.gold = 99;
		Tap("PlusPower");
		Tap("BuyGoldPower");
		Assert.Equal(99, V.gold);
		Assert.False(nordic.IsTraining(1));
		Assert.True(Shown("GoToShop"));
	}

	[Fact]
	public void ResetIsRefusedBelow350Gold() {
		OpenSelection();
		Champion nordic = V.champions[0];
		nordic.Locked = 2;
		nordic.Power = 10;
		nordic.UpgradedPoints = 2;
		// 349 is one gold below the 350 reset price, so Power and UpgradedPoints stay as they are.
		V.gold = 349;
		Tap("ResetChampion");
		Assert.Equal(349, V.gold);
		Assert.Equal(10, nordic.Power);
		Assert.Equal(2, nordic.UpgradedPoints);
		Assert.True(Shown("GoToShop"));
	}

	[Fact]
	public void ResetKeepsTheFreePointsNotYetSpent() {
		OpenSelection();
		Champion hellboy = V.champions[3];
		hellboy.Locked = 2;
		hellboy.Power = 9;
		hellboy.UpgradedPoints = hellboy.UnlocatedPoints = 1;	// reset once, one of its two points spent again
		Assert.True(GameHost.Tap("ArrowRight"));
		GameHost.Wait(0.5f);	// champion 3 is chosen, the reset button not yet hidden for its free point
		// Reset returns the one upgraded point and keeps the free one, so Power goes from 9 to 8
		// and free points become 1 + 1 = 2.
		Tap("ResetChampion");
		Assert.Equal(8, hellboy.Power);
		Assert.Equal(2, hellboy.UnlocatedPoints);
		Assert.Equal("2", Text("ChampionPointsText"));
	}

	[Fact]
	public void PowerUpLevelsClimbInPriceAndStopAtFour() {
		OpenShop();
		for (int i = 0; i < 3; i++)
			Tap("BuyDamage");
		Assert.Equal(19990 - 600 - 1000 - 2000, V.gold);
		V.powercores = 100;
		// Shield levels for cores cost 5, 10, 30 and 50. The fifth tap, at level 4, charges
		// nothing, and the button text becomes a single space.
		for (int i = 0; i < 5; i++)
			Tap("BuyShieldPC");
		Assert.Equal(4, MainMenu.powerUpShieldLevel);
		Assert.Equal(100 - 5 - 10 - 30 - 50, V.powercores);
		Assert.Equal(" ", Text("BuyShieldPC"));
		// Level marks count from 0, so ShieldLevel3 marks the fourth level.
		Assert.True(Shown("ShieldLevel3"));
	}

	[Fact]
	public void GoldDoesNotBuyAPowerUpsFourthLevel() {
		OpenShop();
		// At level 3 the gold buttons refuse the fourth level, which the test above shows cores
		// can buy.
		MainMenu.powerUpShieldLevel = MainMenu.powerUpSpeedLevel = 3;
		GameHost.Wait(0.1f);
		Tap("BuyShield");
		Tap("BuySpeed");
		Assert.Equal(3, MainMenu.powerUpShieldLevel);
		Assert.Equal(3, MainMenu.powerUpSpeedLevel);
		Assert.Equal(19990, V.gold);
	}

	[Fact]
	public void OnlyAPaidAnswerCreditsAPacksPowerCores() {
		OpenShop();
		for (int i = 0; i < 3; i++)
			Tap("ShopNext");
		GameObject.Find("BuyBigCrate").GetComponent<ShopBuyButton>().wantedPowerCores = 100;
		// With the next purchase answered as paid, the crate's 100 cores are added to the 5.
		Billing.PayNext();
		Tap("BuyBigCrate");
		Assert.Equal(105, V.powercores);
	}

	[Fact]
	public void LongTextsWrapOnceAndKeepALongFirstWordWhole() {
		OpenReadyScreen(0);
		TextMesh passive = GameObject.Find("CartPassive").GetComponent<TextMesh>();
		// A 45-letter word stays whole on the first line, and the rest of the text moves to a
		// single second line.
		string word = new string('W', 45);
		passive.text = word + " and some more words";
		GameHost.Wait(0.1f);
		Assert.Equal(word + "\nand some more words", passive.text);

		// A text mesh that holds its text from the start.
		GameObject note = new GameObject("Note");
		// TextMeshMultiline added after the text is set still wraps it, here after "health".
		note.AddComponent<TextMesh>().text = "Passive: 1% of maximum health regenerated per second.";
		note.AddComponent<TextMeshMultiline>();
		GameHost.Wait(0.1f);
		Assert.Equal("Passive: 1% of maximum health\nregenerated per second.", note.GetComponent<TextMesh>().text);
	}
}
