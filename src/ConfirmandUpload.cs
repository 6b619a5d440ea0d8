using UnityEngine;

public class ConfirmandUpload : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	/// <summary>
	/// Saves the settings, then flags the game as started.
	/// </summary>
	void OnMouseDown()
	{
		MainMenu.SaveVariables ();
		MainMenu.igraKrenula = true;
	}

	void OnMouseOver()
	{
	}
}
