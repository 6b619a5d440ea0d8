using UnityEngine;

/// <summary>
/// On click, hides this object and shows drugi in its place.
/// </summary>
public class MikijevShowHide : MonoBehaviour {

	public GameObject drugi;

	// Use this for initialization
	void Start () {
	
	}
	
	public void OnMouseDown(){
		gameObject.SetActive(false);
		drugi.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
