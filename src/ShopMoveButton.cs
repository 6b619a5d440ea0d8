using UnityEngine;

/// <summary>
/// Pages the shop screens in a loop, wrapping from last to first and back.
/// </summary>
public class ShopMoveButton : Button {

	public ShopControll sc;
	/// <summary>
	/// True Right,False Left
	/// </summary>
	public bool isRight = true;

	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().material.color = Color.white;
	}

	/// <summary>
	/// When clicked wait for out animation to finished
	/// </summary>
	public override void Clicked ()
	{
		base.Clicked ();
		// The 0.6 s delay must outlast the 0.5 s default out animation, so the screen switches
		// after buttons leave.
		Invoke("SetUpButton",0.6f);
	}

	/// <summary>
	/// When out animation has finished do not turn on collider
	/// </summary>
	public override void Finished ()
	{
		base.Finished ();
		// A colour neither clear nor white leaves the collider as it was.
		if(GetComponent<Renderer>().sharedMaterial.color == Color.clear) {
			this.gameObject.GetComponent<Collider>().enabled = false;
		}
		if(GetComponent<Renderer>().sharedMaterial.color == Color.white) {
			this.gameObject.GetComponent<Collider>().enabled = true;
		}

	}

	/// <summary>
	/// Set up opening shop screen acording of what button do
	/// </summary>
	void SetUpButton() {
		if (isRight) {
			// Example with 3 screens: right from 2 goes to 0, left from 0 goes to 2. An empty list
			// leaves screenNumb at -1 after a left press.
			if(sc.screenNumb<sc.screens.Count-1){
				sc.screenNumb++;
			}else {
				sc.screenNumb = 0;
			}
		} else {
			if(sc.screenNumb>0) {
				sc.screenNumb--;
			}else {
				sc.screenNumb = sc.screens.Count-1;
			}
		}
		sc.ShowScreen();
	}
}
