/*
 * Starts the drill animation when the player's z is less than 120 units below the drill's z. After
 * 6.3 seconds it plays "drill_stop" and clears kreceDril, so the drill can trigger again if the
 * player is still in range. PustiBolderse passes on to the player's Bouldersi.
 */
using UnityEngine;

public class Drill : MonoBehaviour {

	private PlayerCtrl pc;
	public bool kreceDril;
	
	private float distancaDoPlejera;
	
	public GameObject dril;

	// Use this for initialization
	void Start () 
	{
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();	
	}
	
	// Update is called once per frame
	void Update () 
	{
		distancaDoPlejera = pc.transform.position.z - transform.position.z;
		
		// kreceDril stops the animation and the Invoke from restarting every frame while the
		// player stays in range.
		if(distancaDoPlejera > -120 && distancaDoPlejera < 0 && kreceDril == false)
		{
			kreceDril = true;
			dril.GetComponent<Animation>().Play("drill_1");
			
			Invoke("IskljuciAnimaciju", 6.3f);
		}
	}
	
	void PustiBolderse()
	{
		pc.Bouldersi();
	}
	
	void IskljuciAnimaciju()
	{
		kreceDril = false;
		dril.GetComponent<Animation>().Play("drill_stop");
	}
}
