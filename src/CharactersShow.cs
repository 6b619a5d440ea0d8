using UnityEngine;

/// <summary>
/// Hides each lock overlay once champion 4 or 1 is unlocked, checked every frame.
/// </summary>
public class CharactersShow : MonoBehaviour {
	public GameObject[] lokovani;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(MainMenu.variables.champions[4].Locked>0)
		{
		lokovani[0].SetActive(false);
		}
		else
		{
		lokovani[0].SetActive(true);
		}
		
		if(MainMenu.variables.champions[1].Locked>0)
		{
		lokovani[1].SetActive(false);
		}
		else
		{
		lokovani[1].SetActive(true);
		}
	
	}
}
