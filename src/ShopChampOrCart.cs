/*
 * Shows the lock, shop or background button for the chosen champion, or for the chosen vehicle
 * when isChamp is false, according to its Locked value. When the selection changes, all three are
 * hidden and the shop button is shown for Locked 1. After that, every frame, 0 shows only the
 * lock, 2 hides all three, and 1 hides only the lock, leaving the others as they are.
 */
using UnityEngine;

public class ShopChampOrCart : MonoBehaviour {
	public GameObject lockBtn;
	public GameObject shopBtn;
	public GameObject pozadinaBtn;
	
	public bool isChamp = false;
	
	private int oldValue;
	private int oldValueVehicle;
	// Use this for initialization
	void Start () {
		// -1 matches no index, so the first Update treats the selection as changed.
		oldValue = -1;
		oldValueVehicle = -1;
	}
	
	// Update is called once per frame
	void Update () {
		if(isChamp){
			if(oldValue != MainMenu.variables.chosenChampion){
				lockBtn.SetActive(false);
				shopBtn.SetActive(false);
				pozadinaBtn.SetActive(false);
				if(MainMenu.variables.champions[MainMenu.variables.chosenChampion].Locked == 1){
					shopBtn.SetActive(true);
				}
			}
			oldValue = MainMenu.variables.chosenChampion;
			
			if(MainMenu.variables.champions[MainMenu.variables.chosenChampion].Locked == 0){
				lockBtn.SetActive(true);
				shopBtn.SetActive(false);
				pozadinaBtn.SetActive(false);
			}
			// Locked 1 does not hide pozadinaBtn, so once shown it stays until the selection or
			// Locked changes.
			if(MainMenu.variables.champions[MainMenu.variables.chosenChampion].Locked == 1){
				lockBtn.SetActive(false);
			}
			if(MainMenu.variables.champions[MainMenu.variables.chosenChampion].Locked == 2){
				lockBtn.SetActive(false);
				shopBtn.SetActive(false);
				pozadinaBtn.SetActive(false);
			}
		}else{
			if(oldValueVehicle != MainMenu.variables.chosenVehicle){
				lockBtn.SetActive(false);
				shopBtn.SetActive(false);
				pozadinaBtn.SetActive(false);
				if(MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Locked == 1){
					shopBtn.SetActive(true);
				}
			}
			oldValueVehicle = MainMenu.variables.chosenVehicle;
			
			if(MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Locked == 0){
				lockBtn.SetActive(true);
				shopBtn.SetActive(false);
				pozadinaBtn.SetActive(false);
			}
			if(MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Locked == 1){
				lockBtn.SetActive(false);
			}
			if(MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Locked == 2){
				lockBtn.SetActive(false);
				shopBtn.SetActive(false);
				pozadinaBtn.SetActive(false);
			}
		}
	}
}
