using UnityEngine;

/// <summary>
/// Clicking this object clears the accepted-invite flag.
/// </summary>
public class FuckingGasenjeXsa : MonoBehaviour {

	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
		MainMenu.prihvacenInvite = false;		
	}
}
