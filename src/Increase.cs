/*
 * Each frame, this reads one upgrade level from a MainMenu static, picked by kojiJeBoost, and
 * writes the current and next tier values into two TextMesh labels. "speed", "gold" and "ulti" use
 * fixed tables for levels 0 to 4. Every other key uses the formula 10 + 5 * level.
 */
using UnityEngine;

public class Increase : MonoBehaviour {

	public GameObject currentNumber;
	public GameObject upgradeNumber;
	public string kojiJeBoost;
	public int currentInt;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each check is independent. A key that matches none of them keeps the inspector's
		// currentInt and falls through to the formula branch below.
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
		// For "speed", the table shows the current value and the value after one more upgrade. At
		// level 4 the upgrade label is blanked.
		if (kojiJeBoost=="speed")
		{
			currentInt = MainMenu.powerUpSpeedLevel;
			
			// A level outside 0 to 4 matches no check here, so both labels keep whatever text they
			// last had.
			if (currentInt == 0)
			{
				currentNumber.GetComponent<TextMesh>().text = "50";
			}
			if (currentInt == 0)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "100";
			}
			if (currentInt == 1)
			{
				currentNumber.GetComponent<TextMesh>().text = "100";
			}
			if (currentInt == 1)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "150";
			}
			if (currentInt == 2)
			{
				currentNumber.GetComponent<TextMesh>().text = "150";
			}
			if (currentInt == 2)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "200";
			}
			if (currentInt == 3)
			{
				currentNumber.GetComponent<TextMesh>().text = "200";
			}
			if (currentInt == 3)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "250";
			}
			if (currentInt == 4)
			{
				currentNumber.GetComponent<TextMesh>().text = "250";
			}
			if (currentInt == 4)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "";
			}

		}
		else if (kojiJeBoost=="gold")
		{
			// Same layout with the gold amounts. At level 4 the upgrade label becomes a single
			// space, not an empty string.
			if (currentInt == 0)
			{
				currentNumber.GetComponent<TextMesh>().text = "15";
			}
			if (currentInt == 0)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "20";
			}
			if (currentInt == 1)
			{
				currentNumber.GetComponent<TextMesh>().text = "20";
			}
			if (currentInt == 1)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "30";
			}
			if (currentInt == 2)
			{
				currentNumber.GetComponent<TextMesh>().text = "30";
			}
			if (currentInt == 2)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "50";
			}
			if (currentInt == 3)
			{
				currentNumber.GetComponent<TextMesh>().text = "50";
			}
			if (currentInt == 3)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "80";
			}
			if (currentInt == 4)
			{
				currentNumber.GetComponent<TextMesh>().text = "80";
			}
			if (currentInt == 4)
			{
				upgradeNumber.GetComponent<TextMesh>().text = " ";
			}
		}
		else if (kojiJeBoost=="ulti")
		{
			// Same layout with the ulti values, which step by 20 per level.
			if (currentInt == 0)
			{
				currentNumber.GetComponent<TextMesh>().text = "20";
			}
			if (currentInt == 0)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "40";
			}
			if (currentInt == 1)
			{
				currentNumber.GetComponent<TextMesh>().text = "40";
			}
			if (currentInt == 1)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "60";
			}
			if (currentInt == 2)
			{
				currentNumber.GetComponent<TextMesh>().text = "60";
			}
			if (currentInt == 2)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "80";
			}
			if (currentInt == 3)
			{
				currentNumber.GetComponent<TextMesh>().text = "80";
			}
			if (currentInt == 3)
			{
				upgradeNumber.GetComponent<TextMesh>().text = "100";
			}
			if (currentInt == 4)
			{
				currentNumber.GetComponent<TextMesh>().text = "100";
			}
			if (currentInt == 4)
			{
				upgradeNumber.GetComponent<TextMesh>().text = " ";
			}
		}
		else
		{
			// For example, level 2 shows 20 now and 25 next.
			currentNumber.GetComponent<TextMesh>().text = (10+currentInt*5).ToString();
			
			// At level 4 both labels show 30, so nothing beyond it is offered. Levels above 4 keep
			// climbing, with 5 showing 35 and 40.
			if (currentInt == 4)
			{
				upgradeNumber.GetComponent<TextMesh>().text = (10+currentInt*5).ToString();
			}
			else
			{
				upgradeNumber.GetComponent<TextMesh>().text = (15+currentInt*5).ToString();
			}
		}
	}
}
