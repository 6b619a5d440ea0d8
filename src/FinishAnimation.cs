/*
 * Places a copy of the chosen champion's model on the chosen cart and drops it in, while the game
 * scene loads in the background with activation held back. Update draws load progress and lets the
 * scene switch only after progress passes 0.8, the loading screen is showing and proveravaj is set
 * by Show or NastaviIgru.
 */
using UnityEngine;

public class FinishAnimation : MonoBehaviour {
	public Transform guicamera;
	public Transform camera;
	
	public string gotoScene;

	public bool proveravaj = false;

	public Transform scale;
	
	private AsyncOperation asy;
	public GameObject TutorijalPopup;

	public GameObject loadingScreen;
	
	private bool isLoading = false;
	
	// Use this for initialization
	void Start () {
		proveravaj = false;
		
		GameObject lev = new GameObject();
		lev = Instantiate(guicamera.GetComponent<Player>().champions[MainMenu.variables.chosenChampion].GetComponent<RotateCharacter>().level) as GameObject;
		// The copy's scale is the cart's scale times the champion model's scale, per axis.
		lev.transform.localScale = Vector3.Scale(guicamera.GetComponent<Player>().carts[MainMenu.variables.chosenVehicle].transform.localScale, 
												 guicamera.GetComponent<Player>().champions[MainMenu.variables.chosenChampion].GetComponent<RotateCharacter>().level.transform.localScale);
		lev.SetActive(true);
		lev.transform.parent = guicamera.GetComponent<Player>().carts[MainMenu.variables.chosenVehicle].GetComponent<RotateCharacter>().level.transform;
		
		lev.transform.localEulerAngles = Vector3.zero;
		lev.transform.localPosition = Vector3.zero + Vector3.up/70f + Vector3.back/70f;
		
		iTween.MoveFrom(lev, iTween.Hash(
			"position", lev.transform.position + Vector3.up * 3,
			"time", 0.7f,
			"islocal", true
			));
		
		if(MainMenu.multiplayerScene)
			asy = Application.LoadLevelAsync(2);
		else
			asy = Application.LoadLevelAsync(1);
		asy.allowSceneActivation = false;


		if(!MainMenu.tutorial){
			Invoke("Show", 1.5f);
		}
		
		GetComponent<AudioSource>().Play();
	}

	void Update(){
		// Held-back loads stop reporting at 0.9, so the bar width runs from 0.1 to 1.0.
		scale.localScale = new Vector3(asy.progress + 0.1f, 1, 1);
		if (asy.progress > 0.8f && loadingScreen.activeSelf && (proveravaj == true))
		{
			LoadLevel();
		}
	}
	
	public void ShowTutorial(){
		MainMenu.tutorial = false;
		TutorijalPopup.SetActive(true);
	}
	
	/// <summary>
	/// During the tutorial this only shows the loading screen; if ShowTutorial ran earlier, the
	/// flag is already cleared and this also allows the switch.
	/// </summary>
	public void NastaviIgru(){
		loadingScreen.SetActive(true);
		if(!MainMenu.tutorial){
			proveravaj = true;
		}
	}

	public void Show(){
		loadingScreen.SetActive(true);
		if(!MainMenu.tutorial){
			proveravaj = true;
		}
	}
	
	private void LoadLevel(){
		asy.allowSceneActivation = true;
	}
}
