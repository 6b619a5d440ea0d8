/*
 * Lets the player spin this model by dragging horizontally, and swaps the visible skin to match
 * the stored Skin of its champion or vehicle. A click on the model's own collider starts the drag,
 * MoveCam turns mouse movement into a spin speed, and Update applies and damps that speed each
 * frame. level names the active skin object, which FinishAnimation copies and parents to.
 */
using UnityEngine;

public class RotateCharacter : MonoBehaviour {
	public Camera cam;

	//Skins
	public AnimationManager[] levels = new AnimationManager[4];

	public bool isChampion = true;
	private bool canRotate = false;
	public GameObject fxParticle;
	public GameObject level;
	private Vector2 startMouse = Vector2.zero;
	private float stepX = 0;

	// Use this for initialization
	void Start () {
		level = levels[0].gameObject;
	}
		
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		if (Input.GetMouseButtonDown(0) && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit) && hit.transform == transform) 
			canRotate = true;

		if (canRotate) 
			MoveCam(Time.deltaTime);
		else
			startMouse = Vector2.zero;

		// Worked example: a 10 pixel drag to the right gives stepX -40; at 0.02 s per frame the
		// model turns -4.8 degrees and stepX shrinks by 8% to -36.8.
		if (stepX != 0){
			transform.localEulerAngles += stepX * Vector3.up * Time.deltaTime * 6;
			stepX -= stepX * Time.deltaTime * 4;
		}


		// Skins are looked up by levels[0].chosenNumb; a Skin of 0 never switches back to
		// levels[0] here.
		if(isChampion){
			if(!levels[1].gameObject.activeSelf && MainMenu.variables.champions[levels[0].chosenNumb].Skin == 1){
				foreach(AnimationManager am in levels){
					am.gameObject.SetActive(false);
				}
				levels[1].gameObject.SetActive(true);
				level = levels[1].gameObject;
				TurnOnParticle();
			}
			if(!levels[2].gameObject.activeSelf && MainMenu.variables.champions[levels[0].chosenNumb].Skin == 2){
				foreach(AnimationManager am in levels){
					am.gameObject.SetActive(false);
				}
				levels[2].gameObject.SetActive(true);
				level = levels[2].gameObject;
				TurnOnParticle();
			}
			if(!levels[3].gameObject.activeSelf && MainMenu.variables.champions[levels[0].chosenNumb].Skin == 3){
				foreach(AnimationManager am in levels){
					am.gameObject.SetActive(false);
				}
				levels[3].gameObject.SetActive(true);
				level = levels[3].gameObject;
				TurnOnParticle();
			}
		}else{
			if(!levels[1].gameObject.activeSelf && MainMenu.variables.vehicle[levels[0].chosenNumb].Skin == 1){
				foreach(AnimationManager am in levels){
					am.gameObject.SetActive(false);
				}
				levels[1].gameObject.SetActive(true);
				level = levels[1].gameObject;
				TurnOnParticle();
			}
			if(!levels[2].gameObject.activeSelf && MainMenu.variables.vehicle[levels[0].chosenNumb].Skin == 2){
				foreach(AnimationManager am in levels){
					am.gameObject.SetActive(false);
				}
				levels[2].gameObject.SetActive(true);
				level = levels[2].gameObject;
				TurnOnParticle();
			}
		}
	}
	
	private void MoveCam(float dt){
		if (Input.GetMouseButton(0)){
			// Vector2.zero means no earlier sample, so the first held frame only records the
			// position.
			if (startMouse == Vector2.zero){
				startMouse = Input.mousePosition;
			}else{
				if (Input.mousePosition.x != startMouse.x){
					stepX = -(Input.mousePosition.x - startMouse.x);
					stepX *= 4;
					startMouse = Input.mousePosition;
				}			
			}
		}
		else{
			startMouse = Vector2.zero;
			canRotate = false;
		}
	}

	void TurnOnParticle(){
		fxParticle.SetActive(true);
		Invoke("TurnOffParticle", 5);
	}
	void TurnOffParticle(){
		fxParticle.SetActive(false);
	}
}
