/*
 * Checks that the hub shows Start and Shop at their rectangles, and that a click inside Start
 * replaces it with the campaign and free-with-bots choice.
 */
using Xunit;

public class StartTests {
	[Fact]
	public void HubShowsStartAndShopAndStartOpensTheGameModeChoice() {
		Play.Fresh();
		string hub = GameHost.Look();
		Assert.Contains("button btnStart (0,0,133,118)", hub);
		Assert.Contains("button btnShop (800,0,133,118)", hub);
		string modes = GameHost.Execute("click 60 60");
		Assert.Contains("button campaignBtn", modes);
		Assert.Contains("button freeWithBotsBtn", modes);
		Assert.DoesNotContain("btnStart", modes);
	}
}
