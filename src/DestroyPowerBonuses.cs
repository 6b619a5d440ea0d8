using UnityEngine;

/// <summary>
/// Destroys the bonus after `time` seconds, which is set in the Inspector.
/// </summary>
public class DestroyPowerBonuses : MonoBehaviour {

	public float time;

	// Use this for initialization
	void Start () 
	{
		Destroy(this.gameObject, time);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
