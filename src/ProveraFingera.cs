using UnityEngine;

/// <summary>
/// Deactivates this object once a champion has been unlocked.
/// </summary>
public class ProveraFingera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// After it deactivates, Update stops running, so it never turns itself back on.
		gameObject.SetActive(!TutorialEngine.otkljucanChamp);
	}
}
