using UnityEngine;

/// <summary>
/// Unlock button for the selected champion or vehicle, paid in gold when isGold is set and
/// otherwise in power cores.
/// </summary>
public class BuyChampOrCart : MonoBehaviour {
	public bool isChamp = false;
	public bool isGold = false;
	public TextMesh no;
	public int cenaPowerCore = 0;
	public int cenaGold = 0;
	public GameObject gotoShop;
	public GameObject pozadina;

	private TutorialEngine tutEng;

	public void Start(){
		if(MainMenu.tutorial){
			tutEng = GameObject.Find("_NEXT").GetComponent<TutorialEngine>();
		}
	}

	public void OnMouseDown(){
		if(isGold){
			// Equal balance is enough; a price of zero means not for gold and buys nothing.
			if(cenaGold > 0 && MainMenu.variables.gold >= cenaGold){
				MainMenu.variables.gold -= cenaGold;
				Otkljucaj();
			}else if(!MainMenu.tutorial && cenaGold > 0){
				gotoShop.SetActive(true);
			}
		}else{
			if(MainMenu.variables.powercores >= cenaPowerCore){
				MainMenu.variables.powercores -= cenaPowerCore;
				Otkljucaj();
			}else if(!MainMenu.tutorial){
				gotoShop.SetActive(true);
			}
		}
	}

	void Otkljucaj(){
		if(isChamp){
			// Locked value 2 is the state the other scripts treat as owned and upgradable.
			MainMenu.variables.champions[MainMenu.variables.chosenChampion].Locked = 2;//champ
			TutorialEngine.otkljucanChamp = true;
			if(MainMenu.tutorial){
				tutEng.tutorialCounter++;
				tutEng.TutorijalPromena();
				tutEng.gameObject.GetComponent<Renderer>().enabled = true;
				tutEng.gameObject.GetComponent<Collider>().enabled = true;
			}
		}else{
			MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Locked = 2;//vehicle
			TutorialEngine.otkljucanKart = true;
		}
	}



	void Update () {
		// A champion button is priced by the chosen champion, a cart button by the chosen cart.
		// Example: champion 1 gives 250 cores and 12000 gold whatever cart is chosen.
		if(isChamp && MainMenu.variables.chosenChampion == 0 || !isChamp && MainMenu.variables.chosenVehicle == 0){
			cenaPowerCore = 150;//150
			cenaGold = 8500; //8500
		}
		if(isChamp && MainMenu.variables.chosenChampion == 5){
			cenaPowerCore = 350;//350
			cenaGold = 0;
		}
		if(!isChamp && MainMenu.variables.chosenVehicle == 5){
			cenaPowerCore = 350;//350
			cenaGold = 0;
		}
		if(isChamp && MainMenu.variables.chosenChampion == 4 || !isChamp && MainMenu.variables.chosenVehicle == 4){
			cenaPowerCore = 250;//250
			cenaGold = 12000; //12000
		}
		if(isChamp && MainMenu.variables.chosenChampion == 3 || !isChamp && MainMenu.variables.chosenVehicle == 3){
			cenaPowerCore = 150;//150
			cenaGold = 8500; //8500
		}
		if(isChamp && MainMenu.variables.chosenChampion == 2 || !isChamp && MainMenu.variables.chosenVehicle == 2){
			cenaPowerCore = 150;//150
			cenaGold = 8500; //8500
		}
		if(isChamp && MainMenu.variables.chosenChampion == 1 || !isChamp && MainMenu.variables.chosenVehicle == 1){
			cenaPowerCore = 250;//250
			cenaGold = 12000; //12000
		}
		if(isGold){
			no.gameObject.SetActive(true);
			// Champion and cart 5 have a gold price of zero, so the gold label is hidden for them.
			if(cenaGold != 0){
				no.gameObject.GetComponent<TextMesh>().text = cenaGold.ToString();
			}if(cenaGold == 0){
				no.gameObject.SetActive(false);
			}
		}else{
			no.gameObject.GetComponent<TextMesh>().text = cenaPowerCore.ToString();
		}
	}
}
