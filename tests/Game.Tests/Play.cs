// Test helper: a fresh data folder and the start's scene 0, as a new install would begin.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {
	public static void Fresh() {
		Environment.SetEnvironmentVariable("GAME_DATA", Directory.CreateTempSubdirectory("game-test").FullName);
		Time.timeScale = 1f;
		Engine.errors.Clear();
		Engine.events.Clear();
		// MainMenu's statics outlive a scene load, as in the game; a new start of the game has them as declared.
		MainMenu.powerUpPackOfCoinsLevel = MainMenu.powerUpCoinMagnetLevel = MainMenu.powerUpDamageLevel = 0;
		MainMenu.powerUpShieldLevel = MainMenu.powerUpUltiLevel = MainMenu.powerUpSpeedLevel = 0;
		MainMenu.bonusScoreBoosterInt = MainMenu.bonusCoinBoosterInt = MainMenu.bonusHeadStartInt = 0;
		MainMenu.coinsCollected = MainMenu.bestDistance = MainMenu.pvpDuel = MainMenu.pvpEarnings = MainMenu.minionsKilled = 0;
		MainMenu.dailyReward = 0;
		MainMenu.playerPicture = 10;
		MainMenu.zvuk = MainMenu.ukljuciChat = true;
		MainMenu.achEvolveAllPowerUps = MainMenu.tutorial = MainMenu.multiplayerScene = MainMenu.bonusHeadStart = false;
		Array.Clear(MainMenu.StarsInCampaign, 0, MainMenu.StarsInCampaign.Length);
		GameHost.Start();
	}

	/// <summary>Quits and starts the game again on the same data folder: scene 0 is built anew.</summary>
	public static void Restart() {
		Engine.LoadScene(0);
		GameHost.Wait(0.1f);
	}

	/// <summary>Scene 1 as the menu starts a race (campaign level, or free mode 2/3, with a champion), after its first
	/// frame; the random source is seeded so a race plays the same each run.</summary>
	public static PlayerCtrl Race(int level, int gameMode = 1, int champion = 0) {
		Fresh();
		MainMenu.level = level;
		MainMenu.gameMode = gameMode;
		MainMenu.variables.chosenChampion = champion;
		UnityEngine.Random.Seed(level * 10 + gameMode);
		Engine.LoadScene(1);
		GameHost.Wait(GameHost.FrameTime);
		return GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
	}

	/// <summary>Runs frames until done holds, for at most the given seconds (at the 60 frames a second); true if it
	/// came.</summary>
	public static bool Until(Func<bool> done, float seconds) {
		for (float t = 0f; !done(); t += GameHost.FrameTime) {
			if (t >= seconds)
				return false;
			GameHost.Wait(GameHost.FrameTime);
		}
		return true;
	}
}
