using UnityEngine;

public class KretanjeNapred : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Moves forward at a fixed 10 units per second whatever the player's speed.
		transform.Translate(new Vector3 (0, 0, 10 * Time.deltaTime));
	}
}
