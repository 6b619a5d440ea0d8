// The scene set-ups the start registers with the engine: 0 the menu, 1 the single-player race, 2 the multiplayer
// race. Each builds only what the scripts look up or use; art and sound are placeholders.
using System;
using UnityEngine;

public static partial class Scenes {
	public static void Register() {
		foreach (string tag in new[] { "Player", "minion", "bigminion", "boss", "duck", "jump", "oneKill", "coin", "coinSilver", "avatari", "avatar" })
			Engine.tags.Add(tag);
		Engine.scenes[0] = BuildMenu;
		Engine.scenes[1] = () => BuildRace(false);
		Engine.scenes[2] = () => BuildRace(true);
	}

	/// <summary>A scene object (or, inside Asset, a prefab part) under parent at a local position.</summary>
	public static GameObject Obj(string name, Transform parent = null, Vector3 position = default(Vector3)) {
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent;
		go.transform.localPosition = position;
		return go;
	}

	public static T Add<T>(GameObject go) where T : Component {
		return Placeholders.Fill(go.AddComponent<T>());
	}

	/// <summary>Builds a prefab: an object outside the scene that only Instantiate brings in.</summary>
	public static GameObject Asset(Func<GameObject> build) {
		bool was = Engine.buildingAssets;
		Engine.buildingAssets = true;
		try {
			return build();
		} finally {
			Engine.buildingAssets = was;
		}
	}

	public static Animation Clips(GameObject go, params string[] names) {
		Animation a = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
		foreach (string n in names)
			a.AddClip(n, 1f);
		return a;
	}
}
