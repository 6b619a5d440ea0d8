using UnityEngine;

/// <summary>
/// Shows the sparkle only while MainMenu.ukljuciBlagoSad is set, checked every frame.
/// </summary>
public class KupljenTreasure : MonoBehaviour {

public GameObject sparkle;

void Start () {
	
}

// Update is called once per frame
void Update () {
		if(MainMenu.ukljuciBlagoSad)
		{
			sparkle.SetActive(true);
		} else {
			sparkle.SetActive(false);
		}
}
}
