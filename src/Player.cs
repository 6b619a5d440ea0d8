/*
 * Runs the garage stats screen. Each left click that hits a Button first resets every Stats and
 * StatsVehicle child to show only its plus button, then calls that button's Clicked. A ButtonMove
 * or a fading ShowHideButton plays the out animation of the whole screen, clears all stat points
 * and schedules invokeSet(0.7f) on each panel; any other button redraws the panels at once. Gold
 * and power core labels are refreshed every frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Player : MonoBehaviour {
	public enum StatsType{
		Power,
		Stamina,
		Health,
		Speed,
		Armor,
		Stability
	}

	public TextMesh goldText;
	public TextMesh powercoreText;

	public List<GameObject> champions = new List<GameObject>();
	public List<GameObject> carts = new List<GameObject>();
	
	public static bool[] isTraining;

	public StatsVehicle[] svs;

	public static DateTime[] trainingTime;

	public List<AudioClip> sounds = new List<AudioClip> ();
	public AudioSource animationCamera = new AudioSource ();
	
	// Use this for initialization
	void Start () {
		// Selection starts at champion 0 and vehicle 0 whenever this screen starts.
		MainMenu.variables.chosenChampion = 0;
		MainMenu.variables.chosenVehicle = 0;
		foreach(StatsVehicle sv in svs){
			sv.SetStart();
		}
	}
	
	/// <summary>
	/// Unity calls OnEnable before Start, so the first Out runs before the selection above is
	/// reset.
	/// </summary>
	void OnEnable(){
		Out();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Ray ray = GetComponent<Camera>().ScreenPointToRay (Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			
			if(Physics.Raycast(ray, out hit)){
				if(hit.collider.gameObject.GetComponent<Button>()){
					// The reset comes before Clicked, so whatever Clicked turns on is not undone
					// here.
					foreach(Stats st in GetComponentsInChildren<Stats>()){
						st.point.SetActive(false);
						st.timeButton.SetActive(false);
						st.buyButton.SetActive(false);
						st.plusButton.SetActive(true);
					}
					foreach(StatsVehicle st in GetComponentsInChildren<StatsVehicle>()){
						st.point.SetActive(false);
						st.timeButton.SetActive(false);
						st.buyButton.SetActive(false);
						st.plusButton.SetActive(true);
					}
					hit.collider.gameObject.GetComponent<Button>().Clicked();
					if((hit.collider.gameObject.GetComponent<ButtonMove>()) || ((hit.collider.gameObject.GetComponent<ShowHideButton>()) && (hit.collider.gameObject.GetComponent<ShowHideButton>().toFade)) ){
						Out();
					}else{
						foreach(Stats stats in GetComponentsInChildren<Stats>()){
							stats.SetAll();
						}
						foreach(StatsVehicle stats in GetComponentsInChildren<StatsVehicle>()){
							stats.SetAll();
						}
					}
				}

				// Runs for any hit, not just buttons, and needs a sound for every champion index.
				animationCamera.clip = sounds[MainMenu.variables.chosenChampion];
			}
		}

		goldText.text = MainMenu.variables.gold.ToString();
		powercoreText.text = MainMenu.variables.powercores.ToString();
	}

	
	public void TurnOffAllPoints(){
		foreach(Stats st in GetComponentsInChildren<Stats>()){
			foreach(GameObject el in st.points)
				el.SetActive(false);
			st.point.SetActive(false);
			st.buyButton.SetActive(false);
			st.timeButton.SetActive(false);
			st.invokeSet(0.7f);
		}
		foreach(StatsVehicle st in GetComponentsInChildren<StatsVehicle>()){
			foreach(GameObject el in st.points)
				el.SetActive(false);
			st.point.SetActive(false);
			st.buyButton.SetActive(false);
			st.timeButton.SetActive(false);
			st.invokeSet(0.7f);
		}
	}
	
	private void Train(){
		
	}
	
	private void Out(){
		foreach(Button b in transform.GetComponentsInChildren<Button>()){
			b.AnimationOut();
		}
		foreach(Fade f in transform.GetComponentsInChildren<Fade>()){
			f.AnimationOut();
		}
		TurnOffAllPoints();
	}
}
