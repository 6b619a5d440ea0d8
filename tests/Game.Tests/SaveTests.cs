/*
 * Checks the saved player state: the values a fresh install starts with, and that values written
 * by MainMenu.SaveVariables come back after Play.Restart.
 */
using UnityEngine;
using Xunit;

public class SaveTests {
	[Fact]
	public void NewPlayerStartsWithTheFreshInstallValues() {
		Play.Fresh();
		Assert.Equal(19990, MainMenu.variables.gold);
		Assert.Equal(5, MainMenu.variables.powercores);
		Assert.Equal(2, MainMenu.level);
		Assert.Equal(2, MainMenu.unlockedLevel);
		Assert.Equal(6, MainMenu.variables.champions.Count);
		Assert.Equal(6, MainMenu.variables.vehicle.Count);
	}

	[Fact]
	public void ProgressSurvivesARestart() {
		Play.Fresh();
		MainMenu.variables.gold = 1234;
		MainMenu.variables.champions[2].Locked = 2;
		MainMenu.unlockedLevel = 7;
		MainMenu.StarsInCampaign[3] = 2;
		MainMenu.SaveVariables();
		// These overwrites after the save make the later asserts pass only if the values are read
		// back from the save, not from memory.
		MainMenu.unlockedLevel = 2;
		MainMenu.StarsInCampaign[3] = 0;
		Play.Restart();
		Assert.Equal(1234, MainMenu.variables.gold);
		Assert.Equal(2, MainMenu.variables.champions[2].Locked);
		Assert.Equal(7, MainMenu.unlockedLevel);
		Assert.Equal(2, MainMenu.StarsInCampaign[3]);
	}
}
