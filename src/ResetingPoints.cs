using UnityEngine;

/// <summary>
/// Same 350-gold reset as ResetPoints; isChamp picks champion stats over cart stats.
/// </summary>
public class ResetingPoints : MonoBehaviour
{
	public GameObject gotoShop;
	public bool isChamp = true;
	void OnMouseDown()
	{
		if(MainMenu.variables.gold >= 350)
		{
			MainMenu.variables.gold -= 350;
			if(isChamp)
				transform.root.GetComponentInChildren<Stats>().Reset();
			else
				transform.root.GetComponentInChildren<StatsVehicle>().Reset();
		}
		else
			gotoShop.SetActive(true);
	}
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
