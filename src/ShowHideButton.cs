/*
 * A menu button that, on click, hides every object in hide, shows every object in show, can turn a
 * camera to yaw 229 and can set the chosen champion and vehicle back to 0. Clicked first filters
 * by the ime string and MainMenu state. A button named reset defers the same work to UradiReset by
 * 0.4 s. doOther chains a second button's Clicked, and the collider is re-enabled both after the
 * work and in Finished.
 */
using UnityEngine;

public class ShowHideButton : Button {

	public GameObject shopObject;

	public GameObject[] hide, show;
	public GameObject camera;
	public bool toFade, reset, turnCameraIns;

	public ShowHideButton doOther;
	public int kliknuoPuta = 0;
	public bool animate = true;

	public string ime;

	void Start()
	{
		MainMenu.sakriInfo = false;
		kliknuoPuta = 0;
	}

	public override void Clicked()
	{
		// The ideShop button opens the shop at screen 0, then still falls through to the checks
		// and hide/show work below.
		if(ime == "ideShop")
		{
			shopObject.GetComponent<ShopControll>().screenNumb = 0;
			shopObject.GetComponent<ShopControll>().ShowScreen();
		}

		if(MainMenu.tutorial)
		{
			// This empty branch drops the click for a champion or cart button whose selected
			// champion or vehicle has Locked other than 2.
			if((ime == "champButton" && MainMenu.variables.champions[MainMenu.variables.chosenChampion].Locked != 2) || (ime == "cartGUI" && MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Locked != 2))
			{}
			else if(ime == "meni")
			{
				MainMenu.prihvacenInvite = false;
				MainMenu.instructionsShow = false;
				if(MainMenu.multiplayerScene)
					MainMenu.menuMain = true;
				else
					MainMenu.menuMain = false;
				
				MainMenu.menuMain = true;
				MainMenu.menuGameMode = false;
			}
			else
			{
				// In tutorial mode, champion and cart buttons also stay inert until
				// TutorialEngine.mozeNaKArta is true.
				if(ime == "champButton" && !TutorialEngine.mozeNaKArta)
				{}
				else if(ime == "cartGUI" && !TutorialEngine.mozeNaKArta)
				{}
				else
				{
					if(ime == "reset")
					{
						// Invoke looks the method up by name, so renaming UradiReset breaks the
						// delayed reset without a compile error.
						Invoke("UradiReset", 0.4f);
					}
					else
					{
						kliknuoPuta++;
						base.Clicked();
						// Runs the linked button's whole Clicked, with its own filters and its own
						// hide/show lists.
						if(doOther != null)
							doOther.Clicked();
						foreach(GameObject go in hide)
						{
							go.SetActive(false);
							
						}
			
						foreach(GameObject go in show)
						{
							go.SetActive(true);
						}
						
						if(camera != null)
						{
							// turnCameraIns snaps the rotation at once; otherwise iTween turns the
							// camera over 0.5 s.
							if(turnCameraIns)
								camera.transform.eulerAngles = new Vector3(0, 229, 0);
							else
								iTween.RotateTo(camera, new Vector3(0, 229, 0), 0.5f);
						}
						
						if(reset)
						{
							MainMenu.variables.chosenChampion = 0;
							MainMenu.variables.chosenVehicle = 0;
							
						}
						GetComponent<Collider>().enabled = true;
					}
				}
			}
		}
		else
		{
			if((ime == "champButton" && MainMenu.variables.champions[MainMenu.variables.chosenChampion].Locked != 2) || (ime == "cartGUI" && MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Locked != 2))
			{}
			else
			{
				// Outside the tutorial, meni also sets level 20 and then goes on to the hide/show
				// work below. In the tutorial, meni only sets the flags.
				if(ime == "meni")
				{
					MainMenu.level = 20;
					MainMenu.prihvacenInvite = false;
					MainMenu.instructionsShow = false;
					if(MainMenu.multiplayerScene)
						MainMenu.menuMain = true;
					else
						MainMenu.menuMain = false;
				}

				if(ime == "reset")
				{
					Invoke("UradiReset", 0.4f);
				}
				else
				{
					kliknuoPuta++;
					base.Clicked();
					if(doOther != null)
						doOther.Clicked();
					foreach(GameObject go in hide)
					{
						go.SetActive(false);
						
					}
		
					foreach(GameObject go in show)
					{
						go.SetActive(true);
					}
					
					if(camera != null)
					{
						if(turnCameraIns)
							camera.transform.eulerAngles = new Vector3(0, 229, 0);
						else
							iTween.RotateTo(camera, new Vector3(0, 229, 0), 0.5f);
					}
					
					if(reset)
					{
						MainMenu.variables.chosenChampion = 0;
						MainMenu.variables.chosenVehicle = 0;
						
					}
					GetComponent<Collider>().enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Target of the delayed Invoke from Clicked: the same hide/show, camera and reset steps, run
	/// without the ime filters.
	/// </summary>
	public void UradiReset()
	{
		kliknuoPuta++;
		base.Clicked();
		if(doOther != null)
			doOther.Clicked();
		foreach(GameObject go in hide)
		{
			go.SetActive(false);
			
		}

		foreach(GameObject go in show)
		{
			go.SetActive(true);
		}
		
		if(camera != null)
		{
			if(turnCameraIns)
				camera.transform.eulerAngles = new Vector3(0, 229, 0);
			else
				iTween.RotateTo(camera, new Vector3(0, 229, 0), 0.5f);
		}
		
		if(reset)
		{
			MainMenu.variables.chosenChampion = 0;
			MainMenu.variables.chosenVehicle = 0;
			
		}
		GetComponent<Collider>().enabled = true;
	}

	void Update () {
	}

	/// <summary>
	/// Re-enables the collider after the base class finishes, so the button can take the next
	/// click.
	/// </summary>
	public override void Finished ()
	{
		base.Finished ();
		transform.GetComponent<Collider>().enabled = true;
	}
	
}
