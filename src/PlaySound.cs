using UnityEngine;

/// <summary>
/// Starts the parent's audio source once when this object starts.
/// </summary>
public class PlaySound : MonoBehaviour {
	// Use this for initialization
	void Start () {
	transform.parent.GetComponent<AudioSource>().Play();
	}
	
	void OnEnable () {
	
	}
}
