using UnityEngine;

/// <summary>
/// Empty behaviour; it has no effect as shown.
/// </summary>
public class Boss_Metak : MonoBehaviour {

	
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
