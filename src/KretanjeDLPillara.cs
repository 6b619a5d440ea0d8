/*
 * Moves the object toward negative world z at three times the player's speed each frame. The
 * player is found in Awake, so it must already exist when this object spawns.
 */
using UnityEngine;

public class KretanjeDLPillara : MonoBehaviour {

	public float damageForMp;
	
	public PlayerCtrl pc;

	void Awake()
	{
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position += Vector3.forward * -pc.speed * Time.deltaTime * 3f;
	}
	
	void OnEnter(Collider collision)
	{
		
	}
}
