/*
 * Drives one stat row of the upgrade screen: maxStat marker copies of the point template, with as
 * many shown as the chosen champion's or vehicle's stat picked by statsType. The template itself
 * marks the next point. TrainNew either spends a free point at once through AddPoint or shows a
 * buy button. StartTrain pays and stores a timed training on the champion, and Update counts it
 * down until TrainingUpdate adds the point. SetAll redraws the row from MainMenu.variables after
 * each change. The static nemozeUpgrade is shared by all rows.
 */
using UnityEngine;
using System;

public class Stats : MonoBehaviour {
	
	public GameObject point;
	
	public float timetoWait = 1.0f;
	public GameObject progressBar;
	
	public Player.StatsType statsType;
	
	[HideInInspector]
	public GameObject[] points;
	/// <summary>
	/// Time constant of the level just bought. It is read after UpgradedPoints is incremented,
	/// hence the -1 where it is set.
	/// </summary>
	private double curConstant;
	
	/// <summary>
	/// Length of points and the highest stat value that still allows training.
	/// </summary>
	public int maxStat = 35;
	/// <summary>
	/// Spacing of markers: marker i sits at the template plus i*pointOffset, so i = 3 lies 0.432
	/// further along x.
	/// </summary>
	public Vector3 pointOffset = new Vector3(0.144f, 0, 0);
	[HideInInspector]
	public int index;
	
	public Material trainingMaterial;
	public Material addedPointMaterial;
	
	public static bool nemozeUpgrade;//sprecava prekid drugog potezanja kad ovo bude true
	
	public GameObject gotoShop;
	public GameObject buyButton, plusButton, timeButton;//timebutton je za speedup
	
	public TextMesh timeText, priceText;//za vreme i cenu speedup treninga
	
	// Use this for initialization
	void Start () {
		// SetAll runs timetoWait after OnEnable and reads points, so these copies must exist
		// before that delay ends.
		points = new GameObject[maxStat];
		for(int i = 0; i < maxStat; i++)
		{
			points[i] = Instantiate(point) as GameObject;
			points[i].transform.parent = point.transform.parent;
			points[i].transform.position = point.transform.position + i*pointOffset;
		}
		
		// The template gets the training material because it is shown as the pending or training
		// point.
		point.GetComponent<Renderer>().sharedMaterial = trainingMaterial;
		
		Stats.nemozeUpgrade = false;
	}
	
	void OnEnable()
	{
		Invoke("SetAll", timetoWait);
	}
	
	// Update is called once per frame
	void Update () {
		if(MainMenu.variables.champions[MainMenu.variables.chosenChampion].IsTraining(index))
		{
			TrainingUpdate();
			
			// Remaining time as whole hours, else minutes, else seconds. While time remains, the
			// D2 format below replaces it: 1 h 5 m 3 s shows 01/05/03.
			if((int)MainMenu.variables.champions[MainMenu.variables.chosenChampion].TimeTraining(index).Subtract(DateTime.Now).TotalHours > 0)
				timeText.text = ((int)MainMenu.variables.champions[MainMenu.variables.chosenChampion].TimeTraining(index).Subtract(DateTime.Now).TotalHours).ToString() + " h";
			else if((int)MainMenu.variables.champions[MainMenu.variables.chosenChampion].TimeTraining(index).Subtract(DateTime.Now).TotalMinutes > 0)
				timeText.text = ((int)MainMenu.variables.champions[MainMenu.variables.chosenChampion].TimeTraining(index).Subtract(DateTime.Now).TotalMinutes).ToString() + " m";
			else
				timeText.text = ((int)MainMenu.variables.champions[MainMenu.variables.chosenChampion].TimeTraining(index).Subtract(DateTime.Now).TotalSeconds).ToString() + " s";
			
			TimeSpan ts = MainMenu.variables.champions[MainMenu.variables.chosenChampion].TimeTraining(index).Subtract(DateTime.Now);
	        if (ts > TimeSpan.FromHours(0)) {
		        timeText.text = String.Format("{0:D2}/{1:D2}/{2:D2}",
				  				ts.Hours,
		    		   			ts.Minutes,
		      					ts.Seconds);	      	
		     }
			
			// Speed-up price is one powercore per 10 whole minutes left, with a floor of 1: 45
			// minutes gives 4, and 8 minutes gives 1.
			if((int)MainMenu.variables.champions[MainMenu.variables.chosenChampion].TimeTraining(index).Subtract(DateTime.Now).TotalMinutes > 10)
				priceText.text = ((int)MainMenu.variables.champions[MainMenu.variables.chosenChampion].TimeTraining(index).Subtract(DateTime.Now).TotalMinutes / 10).ToString();
			else
				priceText.text = "1";
		}
		
		// Brings the plus button back once the champion has 30 upgrades and this row's slot is not
		// training.
		if(!plusButton.activeSelf && MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints >= 30 && !MainMenu.variables.champions[MainMenu.variables.chosenChampion].IsTraining(GetStatsIndex()))
		{
			plusButton.SetActive(true);
		}
	}
	
	public void TrainNew()//STARTA TRENING
	{
		// Training needs no running training flag, a stat below maxStat and fewer than 30 champion
		// upgrades.
		if(!Stats.nemozeUpgrade && HasPoints() < maxStat && MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints < 30)
		{ 
			// With no free points, the template shows at the next slot and the buy button lists
			// the gold price upgradeConstGold[UpgradedPoints] and the powercore price. The
			// powercore price is the gold price divided by powercoresToGold with integer division
			// and a minimum of 1: 250 and 100 give 2.
			if(MainMenu.variables.champions[MainMenu.variables.chosenChampion].UnlocatedPoints <= 0 )
			{
				point.transform.position = points[0].transform.position + HasPoints()*pointOffset;
				point.SetActive(true);

				plusButton.SetActive(false);

				buyButton.SetActive(true);

				buyButton.transform.GetChild(0).GetComponent<TextMesh>().text = MainMenu.variables.upgradeConstGold[MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints].ToString();
				int price = MainMenu.variables.upgradeConstGold[MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints]/MainMenu.variables.powercoresToGold;
				if(price == 0)
					price = 1;
				buyButton.transform.GetChild(1).GetComponent<TextMesh>().text = price.ToString();
			}else
			{
				// Spending a free point also counts toward UpgradedPoints, so free points share
				// the 30 cap.
				AddPoint();
				MainMenu.variables.champions[MainMenu.variables.chosenChampion].UnlocatedPoints --;
				MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints ++;
				plusButton.SetActive(true);
			}
		}
	}
	
	public void SetAll()
	{
		// Refresh order: hide every marker and reset its material, show the first HasPoints()
		// markers, then place the template.
		index = GetStatsIndex();		
		progressBar.transform.localScale = Vector3.zero;
		
		timeButton.SetActive(false);//za ubrzavanje
		
		foreach(GameObject go in points)
		{
			go.GetComponent<Renderer>().material = points[0].GetComponent<Renderer>().material;
			go.SetActive(false);        
		}

		for(int i = 0; i < HasPoints(); i ++)
		{
			points[i].SetActive(true);
			// Markers past the default count get addedPointMaterial: with default 5 and value 7,
			// markers 5 and 6 do.
			if(i > HasDefaultPoints()-1)
				points[i].transform.GetComponent<Renderer>().material = addedPointMaterial;
		}
	
		// The template stays visible while training runs or a purchase waits on the buy button.
		if(MainMenu.variables.champions[MainMenu.variables.chosenChampion].IsTraining(index) || buyButton.activeSelf)
		{
			point.SetActive(true);
		}
		
		if(MainMenu.variables.champions[MainMenu.variables.chosenChampion].IsTraining(index))
		{
			plusButton.SetActive(false);
			timeButton.SetActive(true);
		}
		
		point.transform.localPosition = points[0].transform.localPosition + HasPoints()*pointOffset;
		
		transform.GetComponent<UnlocatedPoints>().SetUP();
	}
	
	/// <summary>
	/// Returns true only when payment succeeds; otherwise the shop prompt opens or nothing happens.
	/// UpgradedPoints rises when training starts, not when it ends, so running trainings count
	/// toward the cap of 30.
	/// </summary>
	public bool StartTrain(bool forGold)
	{
		if(HasPoints() < maxStat && MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints < 30)
		{
			int price;
			if(forGold)
				price =  MainMenu.variables.upgradeConstGold[MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints];
			else
				price = MainMenu.variables.upgradeConstGold[MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints]/MainMenu.variables.powercoresToGold;
			
			if(price == 0)
				price = 1;
			
			// The time constant is in minutes: a value of 90 sets the training to end 90 minutes
			// from now.
			double cons = MainMenu.variables.upgradeConstTime[MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints];
	
			if(forGold && MainMenu.variables.gold >= price)
			{
				MainMenu.variables.gold -= price;
				MainMenu.variables.champions[MainMenu.variables.chosenChampion].SetTraining(index, DateTime.Now.AddMinutes(cons));//cons predstavlja minute !!!!!
				plusButton.SetActive(false);
				timeButton.SetActive(true);
			
				MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints ++;
				curConstant = MainMenu.variables.upgradeConstTime[MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints-1];
				
				ProveritiDaLiSuUpgradiMax();
				
				return true;
			}else if(!forGold && MainMenu.variables.powercores >= price)
			{
				MainMenu.variables.powercores -= price;
				MainMenu.variables.champions[MainMenu.variables.chosenChampion].SetTraining(index, DateTime.Now.AddMinutes(cons));//cons predstavlja minute !!!!!
				plusButton.SetActive(false);
				timeButton.SetActive(true);
				
				MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints ++;
				curConstant = MainMenu.variables.upgradeConstTime[MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints-1];
				
				ProveritiDaLiSuUpgradiMax();
				return true;
			}else
			{
				gotoShop.SetActive(true);
			}
		}
		return false;
	}
	
	/// <summary>
	/// Redraws the row after t seconds instead of at once.
	/// </summary>
	public void invokeSet(float t)
	{
		Invoke("SetAll", t);
	}
	
	/// <summary>
	/// Pairs a champion stat and a vehicle stat on one slot: Stamina and Speed use 0, Power and
	/// Armor 1, Health and Stability 2. Vehicle rows therefore keep their training on the chosen
	/// champion.
	/// </summary>
	public int GetStatsIndex()
	{
		switch(statsType)
		{
		case Player.StatsType.Stamina: return 0;
		case Player.StatsType.Power: return 1;
		case Player.StatsType.Health: return 2;
		case Player.StatsType.Speed: return 0;
		case Player.StatsType.Armor: return 1;
		case Player.StatsType.Stability: return 2;
		default: return 0;
		}
	}
	
	/// <summary>
	/// Grants the reward once, when both the champion and the vehicle are at exactly 30 upgrades.
	/// achMaxUpgradeChartChamp keeps it from repeating, and snimiMedalju is raised with it.
	/// </summary>
	public static void ProveritiDaLiSuUpgradiMax()
	{
		if(MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints == 30 && MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].UpgradedPoints == 30 && !MainMenu.achMaxUpgradeChartChamp)
		{
			MainMenu.achMaxUpgradeChartChamp = true;
			MainMenu.variables.gold += 5000;
			MainMenu.variables.powercores += 10;
			MainMenu.snimiMedalju = true;
		}
	}

	/// <summary>
	/// Current stat value for statsType, read from MainMenu.variables; any other type gives 0.
	/// </summary>
	public int HasPoints()
	{
		switch(statsType) //zbog jednostavnosti u provericama !
		{
		case Player.StatsType.Stamina : return MainMenu.variables.champions[MainMenu.variables.chosenChampion].Stamina;
		case Player.StatsType.Power : return MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power;
		case Player.StatsType.Health : return MainMenu.variables.champions[MainMenu.variables.chosenChampion].Health;//player service je posle instancirao pa da t ne bacakom nesto, koristim mainmenu
		case Player.StatsType.Speed: return MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Speed;
		case Player.StatsType.Armor: return MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Armor;
		case Player.StatsType.Stability: return MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Stability;
		default : return 0;
		}
	}
	
	public int HasDefaultPoints()
	{
		switch(statsType) //zbog jednostavnosti u provericama !
		{
		case Player.StatsType.Stamina : return MainMenu.variables.champions[MainMenu.variables.chosenChampion].DefaultStamina;
		case Player.StatsType.Power : return MainMenu.variables.champions[MainMenu.variables.chosenChampion].DefaultPower;
		case Player.StatsType.Health : return MainMenu.variables.champions[MainMenu.variables.chosenChampion].DefaultHealth;//player service je posle instancirao pa da t ne bacakom nesto, koristim mainmenu
		case Player.StatsType.Speed: return MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].DefaultSpeed;
		case Player.StatsType.Armor: return MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].DefaultArmor;
		case Player.StatsType.Stability: return MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].DefaultStability;
		default : return 0;
		}
	}
	
	/// <summary>
	/// Raises the stat by one, hides the template and redraws the row through SetAll.
	/// </summary>
	public void AddPoint()
	{
		switch(statsType) //zbog jednostavnosti u provericama !
		{
		case Player.StatsType.Stamina : MainMenu.variables.champions[MainMenu.variables.chosenChampion].Stamina ++; break;
		case Player.StatsType.Power : MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power ++; break;
		case Player.StatsType.Health : MainMenu.variables.champions[MainMenu.variables.chosenChampion].Health ++; break;//player service je posle instancirao pa da t ne bacakom nesto, koristim mainmenu
		case Player.StatsType.Speed: MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Speed ++;break;
		case Player.StatsType.Armor: MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Armor ++;break;
		case Player.StatsType.Stability: MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Stability ++;break;
		}

		point.SetActive(false);
		SetAll();
	}
	
	/// <summary>
	/// Called from Update each frame while the slot trains. When no minutes remain, SetTraining
	/// without a date ends the training, the point is added and the shared flag is cleared.
	/// </summary>
	public void TrainingUpdate()
	{
		if(MainMenu.variables.champions[MainMenu.variables.chosenChampion].TimeTraining(index).Subtract(DateTime.Now).TotalMinutes > 0)
		{
			Stats.nemozeUpgrade = true;
		}else
		{//DONE 
			Stats.nemozeUpgrade = false;
			progressBar.transform.localScale = Vector3.zero;
			MainMenu.variables.champions[MainMenu.variables.chosenChampion].SetTraining(index);
			AddPoint();
			plusButton.SetActive(true);
			timeButton.SetActive(false);
		}
	}
	
	/// <summary>
	/// Charges the same price Update shows. Setting the end time to now lets the next Update finish
	/// the training through TrainingUpdate: 95 minutes left costs 9.
	/// </summary>
	public void SpeedUp()
	{
		int price = 0;//1 powercore je 10 minuta
		if((int)MainMenu.variables.champions[MainMenu.variables.chosenChampion].TimeTraining(index).Subtract(DateTime.Now).TotalMinutes > 10)
			price = (int)MainMenu.variables.champions[MainMenu.variables.chosenChampion].TimeTraining(index).Subtract(DateTime.Now).TotalMinutes / 10;
		else
			price = 1;
		
		if(MainMenu.variables.powercores >= price)
		{
			MainMenu.variables.powercores -= price;
			MainMenu.variables.champions[MainMenu.variables.chosenChampion].SetTraining(index, DateTime.Now);
		}else
			gotoShop.SetActive(true);
	}
	
	/// <summary>
	/// Hides the markers so a stale row does not show before the delayed SetAll after the next
	/// enable.
	/// </summary>
	void OnDisable()
	{
		foreach(GameObject go in points)
		{
			go.SetActive(false);        
		}
	}
	
	/// <summary>
	/// Resets every Stats row under the same root, not just this one, to its default values.
	/// Upgrades go back to free points, and Skin resets only when there were any. All rows are
	/// redrawn afterwards.
	/// </summary>
	public void Reset()
	{
		foreach(Stats stats in transform.root.GetComponentsInChildren<Stats>())
		{
			switch(stats.statsType)
			{
			case Player.StatsType.Stamina : MainMenu.variables.champions[MainMenu.variables.chosenChampion].Stamina = MainMenu.variables.champions[MainMenu.variables.chosenChampion].DefaultStamina;break;
			case Player.StatsType.Power : MainMenu.variables.champions[MainMenu.variables.chosenChampion].Power = MainMenu.variables.champions[MainMenu.variables.chosenChampion].DefaultPower;break;
			case Player.StatsType.Health : MainMenu.variables.champions[MainMenu.variables.chosenChampion].Health = MainMenu.variables.champions[MainMenu.variables.chosenChampion].DefaultHealth;break;
			case Player.StatsType.Speed: MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Speed = MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].DefaultSpeed;break;
			case Player.StatsType.Armor: MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Armor = MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].DefaultArmor;break;
			case Player.StatsType.Stability: MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Stability = MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].DefaultStability;break;
			}
		}
		
		if(MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints > 0)
		{
			MainMenu.variables.champions[MainMenu.variables.chosenChampion].UnlocatedPoints += MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints;
			MainMenu.variables.champions[MainMenu.variables.chosenChampion].UpgradedPoints = 0;
			
			MainMenu.variables.champions[MainMenu.variables.chosenChampion].Skin = 0;
		}
		
		foreach(Stats stats in transform.root.GetComponentsInChildren<Stats>())
			stats.SetAll();
	}
	
	
}
