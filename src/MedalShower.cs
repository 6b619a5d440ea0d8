using UnityEngine;

/// <summary>
/// Shows its sprite once the bonus named by staJeOvo has a level above zero.
/// </summary>
public class MedalShower : MonoBehaviour {

	public string staJeOvo;
	private bool shown;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (staJeOvo=="coin" && MainMenu.bonusCoinBoosterInt>0)
		{
			// shown is never reset to false, so once shown the sprite stays on even if the
			// level drops back to zero.
			shown = true;
		}
		if (staJeOvo=="head500" && MainMenu.bonusHeadStartInt>0)
		{
			shown = true;
		}
		if (staJeOvo=="score" && MainMenu.bonusScoreBoosterInt>0)
		{
			shown = true;
		}
		
		if (shown)
		{
			GetComponent<SpriteRenderer>().enabled = true;
		}
		else
		{
			GetComponent<SpriteRenderer>().enabled = false;
		}
		
		
	}
}
