/*
 * Moves a pickup along its local forward axis at twice the player's speed. It moves only while the
 * player has speed, the game is not over or ending, and the scene is not multiplayer. The pickup
 * is destroyed once its world z drops below -180.
 */
using UnityEngine;

public class KretanjePowerUpova : MonoBehaviour
{
	private PlayerCtrl pc;
	
	void Start () 
	{
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
		
		
	}
	
	void Update () 
	{
		if(pc.speed > 0 && pc.gameOver == false && pc.gameOverKrece == false)
		{
		if(MainMenu.multiplayerScene == false)
			transform.Translate(Vector3.forward * (pc.speed * 2) * Time.deltaTime);
		}
		
		if(gameObject.transform.position.z < -180)
		{
			Destroy(gameObject);
		}
	}
}
