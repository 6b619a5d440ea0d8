/*
 * Routes a click to a stats panel by the string value. time speeds up training, buygold and
 * buycores start training with gold or cores, and any unlisted value trains a new point; gold and
 * cores do nothing beyond the base click. Buy and time buttons look for Stats or StatsVehicle two
 * levels up the hierarchy, and plain plus buttons look one level up.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlusButton : Button {
	
	public string value;
	private static Dictionary<string, int> bb;
	
	// Use this for initialization
	public void Start () {
	
	}
	
	public override void Clicked(){
		base.Clicked();
		
		switch(value){
			case "gold":
				break;
			case "cores":
				break;
			case "time":
				if(transform.parent.parent.GetComponent<Stats>())
					transform.parent.parent.GetComponent<Stats>().SpeedUp();
				else if(transform.parent.parent.GetComponent<StatsVehicle>())
					transform.parent.parent.GetComponent<StatsVehicle>().SpeedUp();
				break;
				
			case "buygold":
				// Training starts only when the chosen champion, or the chosen vehicle in the
				// second branch, has Locked equal to 2, the value BuyChampOrCart writes on
				// purchase.
				if((transform.parent.parent.GetComponent<Stats>()) && (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Locked == 2)){
					transform.parent.parent.GetComponent<Stats>().StartTrain(true);
					TutorialEngine.upgradedChampStats = true;
				}else if((transform.parent.parent.GetComponent<StatsVehicle>()) && (MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Locked == 2)){
					transform.parent.parent.GetComponent<StatsVehicle>().StartTrain(true);
				}
				break;
			case "buycores":
				if((transform.parent.parent.GetComponent<Stats>()) && (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Locked == 2)){
					transform.parent.parent.GetComponent<Stats>().StartTrain(false);
					TutorialEngine.upgradedChampStats = true;
				}else if((transform.parent.parent.GetComponent<StatsVehicle>()) && (MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Locked == 2)){
					transform.parent.parent.GetComponent<StatsVehicle>().StartTrain(false);
				}
				break;
			default:
				if(MainMenu.tutorial){
					// In the tutorial a point is trained only while mozeDaUpgrejduje is set.
					if((transform.parent.GetComponent<Stats>()) && TutorialEngine.mozeDaUpgrejduje && (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Locked == 2)){
						transform.parent.GetComponent<Stats>().TrainNew();
					}else if((transform.parent.GetComponent<StatsVehicle>()) && TutorialEngine.mozeDaUpgrejduje && (MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Locked == 2)){
						transform.parent.GetComponent<StatsVehicle>().TrainNew();
					}
				}else{
					if(transform.parent.GetComponent<Stats>() && (MainMenu.variables.champions[MainMenu.variables.chosenChampion].Locked == 2)){
						transform.parent.GetComponent<Stats>().TrainNew();
					}else if((transform.parent.GetComponent<StatsVehicle>()) && (MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Locked == 2)){
						transform.parent.GetComponent<StatsVehicle>().TrainNew();
					}
				}
				break;
		}

		// The collider is left enabled after every click, and again when the base animation
		// finishes.
		GetComponent<Collider>().enabled = true;
	}

	public override void Finished(){
		base.Finished();
		gameObject.GetComponent<Collider>().enabled = true;
	}
}
