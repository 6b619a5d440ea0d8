using UnityEngine;

/// <summary>
/// t is shared by both directions, so fade-in and fade-out take the same time.
/// </summary>
public class ShopFade : MonoBehaviour {

	public ShopControll sc;
	public float t = 0.5f; //time for duration of fade

	/// <summary>
	/// Fades the text
	/// </summary>
	public void FadeOut() {
		// Starting colour is forced first so the tween always runs the full range even if a
		// previous fade was cut off.
		transform.GetComponent<Renderer>().material.color = Color.white;
		iTween.ColorTo(this.gameObject,iTween.Hash("color",Color.clear,"time",t));
	}

	/// <summary>
	/// The fade slowly in.
	/// </summary>
	public void FadeIn() {
		transform.GetComponent<Renderer>().material.color = Color.clear;
		iTween.ColorTo(this.gameObject,iTween.Hash("color",Color.white,"time",t));
	}
}
