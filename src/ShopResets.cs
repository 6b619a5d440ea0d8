using UnityEngine;

/// <summary>
/// Sends the shop back to its first screen.
/// </summary>
public class ShopResets : MonoBehaviour {
	public GameObject shopObject;

	// Use this for initialization
	void Start () {
	}
	
	public void Clicked(){
		// Screen 0 is set before ShowScreen so the first screen is the one drawn.
		shopObject.GetComponent<ShopControll>().screenNumb = 0;
		shopObject.GetComponent<ShopControll>().ShowScreen();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
