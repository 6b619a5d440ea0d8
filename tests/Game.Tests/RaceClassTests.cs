/*
 * Checks three race helpers directly in scene 1: the named object pools, PlayerCtrl's reading of
 * drags and taps, and a minion's tap receiver. Each test starts its own race with Play.Race and
 * ends by asserting that Engine.errors stayed empty.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The race's helper classes through scene 1: the pools, the swipe reader, the minions' tap receiver.</summary>
public class RaceClassTests {
	[Fact]
	public void APoolHandsOutItsObjectsPlacedAndTakesThemBackWhenTheyAreTurnedOff() {
		Play.Race(3);
		PullManager pool = PullManager.GetPull("minion");
		// The x values are lanes spaced 4.032001 apart from -5.567297 for lane 1, so 2.496704 is
		// lane 3 and 6.528706 is lane 4.
		GameObject first = pool.PullObject(new Vector3(2.496704f, 20.89f, 100f), new Vector3(0f, 180f, 0f), false);
		GameObject second = pool.PullObject(new Vector3(-5.567297f, 20.89f, 100f), new Vector3(0f, 180f, 0f), false);
		Assert.NotSame(first, second);
		Assert.True(first.activeSelf && second.activeSelf);
		Assert.Equal("MINION", first.name);
		// Placed before it woke: the minion took its lane from where it stands.
		Assert.Equal(3, first.GetComponent<Ai_Minion>().sina);
		Assert.Equal(1, second.GetComponent<Ai_Minion>().sina);
		first.SetActive(false);
		// A turned-off object is handed out again and reads its lane afresh from its new place.
		Assert.Same(first, pool.PullObject(new Vector3(6.528706f, 20.89f, 90f), new Vector3(0f, 180f, 0f), false));
		Assert.Equal(4, first.GetComponent<Ai_Minion>().sina);
		Assert.Null(PullManager.GetPull("no such pool"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ADragIsOneSwipeByItsLongerAxisAndATapIsNone() {
		PlayerCtrl pc = Play.Race(2, 3);
		GameHost.Click(480, 320);
		GameHost.Wait(0.3f);
		Assert.Equal(2, pc.Sina);
		Assert.False(pc.skocioGore || pc.sageoSe);
		GameHost.Swipe("right");
		Assert.Equal(3, pc.Sina);
		GameHost.Wait(0.5f);
		GameHost.Swipe("down");
		Assert.True(pc.sageoSe);
		Assert.Equal(3, pc.Sina);
		GameHost.Wait(1f);
		GameHost.Swipe("up");
		Assert.True(pc.skocioGore);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AClickOnAMinionTargetsItOnlyWhileAnAbilityLooksForATarget() {
		PlayerCtrl pc = Play.Race(3);
		GameObject minion = null;
		Assert.True(Play.Until(() => (minion = Engine.Active<Ai_Minion>().Select(m => m.gameObject)
			.FirstOrDefault(m => m.transform.position.z > 40f && m.transform.position.z < 80f)) != null, 30f));
		Vector3 screen;
		Assert.True(MouseEvents.ScreenPointOf(minion, out screen));
		// ScreenPointOf measures y from the bottom and Click measures it from the top, hence the
		// flip.
		GameHost.Click(screen.x, Screen.height - screen.y);
		// While no ability is looking for a target, a click on the minion sets none.
		Assert.Null(pc.Target);
		// Ability A looks for a target up to 90 ahead.
		GameHost.Click(50f * Screen.width / 900f, 525f * Screen.height / 600f);
		GameHost.Wait(GameHost.FrameTime);
		Assert.True(minion.GetComponent<MinionTouch>().detektuje);
		Assert.True(MouseEvents.ScreenPointOf(minion, out screen));
		GameHost.Click(screen.x, Screen.height - screen.y);
		Assert.Same(minion, pc.Target);
		Assert.True(minion.GetComponent<Ai_Minion>().ovoJeMetaKojaJeDodirnuta);
		Assert.Empty(Engine.errors);
	}
}
