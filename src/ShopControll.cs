using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Must sit on the camera object: Update reads its Camera component to raycast taps.
/// </summary>
public class ShopControll : MonoBehaviour {

	public TextMesh goldText;
	public TextMesh powercoreText;
	public List<GameObject> screens = new List<GameObject> ();
	public int screenNumb;

	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = this.transform.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);//raycast sa tacke na dodirnom ekranu kao podlogonicom
			RaycastHit hit;//pogodak na koji se odnosio raycast napisano u vidu poziva
			if (Physics.Raycast(ray, out hit))//ako je bilo sta pogodjeno
			{
				// Only objects with a Button component react; other hits are ignored.
				if(hit.collider.gameObject.GetComponent<Button>()) {
					// A ShowHideButton with animate off is clicked without playing the shared out
					// animation.
					if(hit.collider.gameObject.GetComponent<ShowHideButton>()) {
						if(hit.collider.gameObject.GetComponent<ShowHideButton>().animate) {
							Out();
						}
					} else {
						Out();
					}
					hit.collider.gameObject.GetComponent<Button>().Clicked();
				}
			}	
		}
		// Currency labels are refreshed every frame whether or not anything was clicked.
		goldText.text = MainMenu.variables.gold.ToString();
		powercoreText.text = MainMenu.variables.powercores.ToString();
	}

	/// <summary>
	/// Out standart animation for all shop buttons
	/// </summary>
	void Out() {
		foreach (var b in transform.GetComponentsInChildren<Button>()) {
			b.AnimationOut();
		}
		foreach (var s in transform.GetComponentsInChildren<ShopFade>()) {
			s.FadeOut();
		}
	}

	/// <summary>
	/// Activates only screens[screenNumb] and fades it in; every other screen is hidden. Each
	/// screen needs a ShopFade.
	/// </summary>
	public void ShowScreen() {
		for (int i=0; i<screens.Count; i++) {
			if(i==screenNumb) {
				screens[i].SetActive(true);
				screens[i].GetComponent<ShopFade>().FadeIn();
			} else {
				screens[i].SetActive(false);
			}
		}
	}
	
}
