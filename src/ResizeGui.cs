using UnityEngine;

/// <summary>
/// Stretches the width to keep the 800x480 layout's proportions on other screens.
/// </summary>
public class ResizeGui : MonoBehaviour {

	// Use this for initialization
	void Start () {
		float width = Screen.width/800f; // original width
		float height = Screen.height/480f; //original height

		// Example: at 1600x900 the width ratio is 2 and the height ratio is 1.875, giving an x
		// scale of about 1.067.
		transform.localScale = new Vector3(width/height,1,1);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
