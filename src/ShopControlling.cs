using UnityEngine;

/// <summary>
/// Has no behaviour; only its presence as a component matters.
/// </summary>
public class ShopControlling : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
