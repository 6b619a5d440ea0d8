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
		GameHost.Start();
	}

	/// <summary>Quits and starts the game again on the same data folder: scene 0 is built anew.</summary>
	public static void Restart() {
		Engine.LoadScene(0);
		GameHost.Wait(0.1f);
	}
}
