using UnityEngine;

/// <summary>
/// Sets the shared material to white on start, which affects every renderer using it.
/// </summary>
public class fixSprite : MonoBehaviour {
	public Material mat;
	// Use this for initialization
	void Start () {
	mat.color = Color.white;	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
