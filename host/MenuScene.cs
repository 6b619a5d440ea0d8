// Scene 0, the menu: the main menu, the selection and upgrade screen and the shop, as three sibling roots.
using UnityEngine;

public static partial class Scenes {
	static void BuildMenu() {
	}
}
