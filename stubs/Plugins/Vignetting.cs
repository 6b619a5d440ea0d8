// Stand-in for the Vignetting image effect of Unity's Standard Assets (legacy, global namespace): the game only turns
// it on and off (enabled) and sets blur; it holds that state and draws nothing.
using UnityEngine;

public class Vignetting : MonoBehaviour {
	public float blur;
}
