// Scenes 1 and 2, the race: the racer, its cameras, the track pools, the boss and (in 2) the bots.
using UnityEngine;

public static partial class Scenes {
	static void BuildRace(bool multiplayer) {
	}
}
