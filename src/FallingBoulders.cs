using UnityEngine;

public class FallingBoulders : MonoBehaviour
{
	private float brzina;

	// Use this for initialization
	void Start () 
	{
		// Each boulder gets its own random fall speed.
		brzina = Random.Range(28f, 82f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate (0f, -Time.deltaTime * brzina, 0f);
	}
}
