using UnityEngine;
/// <summary>
/// This script goes on the character gameObject and its responsible for playing champion animations in menu and upgrades scene.
/// </summary>
public class AnimationManager : MonoBehaviour {

	/// <summary>
	/// Plays "Select" about every timer seconds while this champion is chosen, and "selectidle"
	/// whenever nothing plays.
	/// </summary>
	public int chosenNumb;
	public float timer = 10;
	public bool isChampion = true;
    private float curTime = 11;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(isChampion) {
			if(MainMenu.variables.chosenChampion == chosenNumb) {
				if(curTime > timer && !GetComponent<Animation>().isPlaying) {
					GetComponent<Animation>().Play("Select");
					curTime = 0;
				} else {
					curTime += Time.deltaTime;
				}
			} else {
                // Resetting above timer makes "Select" play at once when this champion becomes
                // chosen again.
                curTime = 11;
			}
			if(!GetComponent<Animation>().isPlaying) {
				GetComponent<Animation>().Play("selectidle");
			}
        }   
    }
}
