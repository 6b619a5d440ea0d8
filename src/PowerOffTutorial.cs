using UnityEngine;

public class PowerOffTutorial : MonoBehaviour
{
		public GameObject samoUTutorijalu;
		// Use this for initialization
		void Start ()
		{
		
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Checked every frame, so the object follows the tutorial flag if it changes.
				if (MainMenu.tutorial) {
						samoUTutorijalu.SetActive (false);
				} else {
						samoUTutorijalu.SetActive (true);
				}
		}
}
