/*
 * Moves the object along its local down axis at twice the player's speed and destroys it once its
 * world z drops below -180. Whether it ever reaches that limit depends on its rotation turning
 * local down into world z.
 */
using UnityEngine;

public class KretanjeTutorijalObjekata : MonoBehaviour {

	
	private PlayerCtrl pc;
	void Start () 
	{
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
	}

	// Update is called once per frame
	void Update ()
	{
		transform.Translate(Vector3.up * (-pc.speed * 2) * Time.deltaTime);
		
		if(gameObject.transform.position.z < -180)
		{
			Destroy(gameObject);
		}
	}
}
