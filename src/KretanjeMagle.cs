/*
 * Scrolls the object back along its local z at the player's speed. "FINISH(Clone)" moves at
 * speed/0.65, about 1.54 times faster. The object is deactivated once its world z drops below
 * -180.
 */
using UnityEngine;

public class KretanjeMagle : MonoBehaviour {

	private PlayerCtrl pc;

	// Use this for initialization
	void Start () {
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(gameObject.name == "FINISH(Clone)")
		{
			transform.Translate(Vector3.forward * (-pc.speed/0.65f) * Time.deltaTime);
		}else
		{
			transform.Translate(Vector3.forward * -pc.speed * Time.deltaTime);
		}
		
		if(gameObject.transform.position.z < -180)
		{
			gameObject.SetActive(false);
		}
	}
}
