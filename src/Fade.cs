/*
 * Fades the renderer color to clear over t seconds with iTween; when that tween completes,
 * Finished fades back to the Start color after 0.1 seconds.
 */
using UnityEngine;

public class Fade : MonoBehaviour {
	Color startcolor;
	public float t = 0.5f;
	
	// Use this for initialization
	void Start () {
		startcolor = transform.GetComponent<Renderer>().material.color;
	}
	
	public void AnimationOut(){
		iTween.ColorTo(gameObject, iTween.Hash(
			"color", Color.clear,
			"time", t,
			"oncomplete", "Finished",
			"oncompletetarget", gameObject
			));
	}
	
	public void AnimationIn(){
		iTween.ColorTo(gameObject, iTween.Hash(
			"color", startcolor,
			"delay", 0.1f,
			"time", t
			));
	}
	
	public virtual void Finished(){
		AnimationIn();
	}
}
