/*
 * Each frame, this shows the raw upgrade level for one key as text in a TextMesh. It uses the same
 * key-to-MainMenu mapping as Increase, minus "speed".
 */
using UnityEngine;

public class IncreaseBoost : MonoBehaviour {

	public GameObject currentNumber;
	public string kojiJeBoost;
	public int currentInt;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (kojiJeBoost=="head")
		{
			currentInt = MainMenu.bonusHeadStartInt;
		}
		if (kojiJeBoost=="coin")
		{
			currentInt = MainMenu.bonusCoinBoosterInt;
		}
		if (kojiJeBoost=="mission")
		{
			currentInt = MainMenu.bonusScoreBoosterInt;
		}
		if (kojiJeBoost=="ulti")
		{
			currentInt = MainMenu.powerUpUltiLevel;
		}
		if (kojiJeBoost=="damage")
		{
			currentInt = MainMenu.powerUpDamageLevel;
		}
		if (kojiJeBoost=="defense")
		{
			currentInt = MainMenu.powerUpShieldLevel;
		}
		if (kojiJeBoost=="magnet")
		{
			currentInt = MainMenu.powerUpCoinMagnetLevel;
		}
		if (kojiJeBoost=="gold")
		{
			currentInt = MainMenu.powerUpPackOfCoinsLevel;
		}

		// An unmatched key, "speed" included, shows the inspector's currentInt unchanged.
		currentNumber.GetComponent<TextMesh>().text = currentInt.ToString();
		
	}
}
