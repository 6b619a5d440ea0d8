using UnityEngine;

/// <summary>
/// Hides both exit objects while the tutorial runs and shows them otherwise, every frame.
/// </summary>
public class NoExitInTutorial : MonoBehaviour {
	public GameObject ex1;
	public GameObject ex2;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(MainMenu.tutorial){
			ex1.SetActive(false);
			ex2.SetActive(false);
		}else{
			ex1.SetActive(true);
			ex2.SetActive(true);
		}
	}
}
