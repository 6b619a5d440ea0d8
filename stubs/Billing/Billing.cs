// Stand-in for the app store's billing service: a purchase gets the store's answer at once. No store is reachable
// here, so the answer is always "unpaid"; only a test's own call (PayNext, internal to Game.Tests) makes the next
// answer "paid".
public static class Billing {
	static bool payNext;

	/// <summary>Buys one pack; true only when the store answers paid.</summary>
	public static bool Buy() {
		bool paid = payNext;
		payNext = false;
		return paid;
	}

	/// <summary>Tests only: the next purchase is answered paid.</summary>
	internal static void PayNext() {
		payNext = true;
	}
}
