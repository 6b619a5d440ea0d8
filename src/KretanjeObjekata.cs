/*
 * Scrolls a track segment back at twice the player's speed. When the segment is more than 180
 * units behind the player, it moves the shared next-segment position to its own z plus the full
 * visible track length. It then asks GradjenjeNivoa to place a new segment there and deactivates
 * itself. "Insigna(Clone)" does not move while a boss is in the scene.
 */
using UnityEngine;

public class KretanjeObjekata : MonoBehaviour {

	public GradjenjeNivoa GradjenjeNivoa;
	
	private bool napravi;
	
	public PlayerCtrl pc;
	public MissionControl mc;
	
	private Transform player;
	
	void Start () 
	{	
		player = GameObject.FindGameObjectWithTag("Player").transform;
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
		mc = GameObject.FindGameObjectWithTag("Player").GetComponent<MissionControl>();
	}

	// Update is called once per frame
	void Update ()
	{
		if(mc.bossInScene && this.gameObject.name == "Insigna(Clone)")
        {
            return;
        }
		
		// A missing component compares equal to false, so the segment moves only when there is no
		// KretanjePlayera, the player has not fallen and hp is above 0.
		if(player.GetComponent<KretanjePlayera>() == false)
		if(player.GetComponent<PlayerCtrl>().paoJe == false)
		if(player.GetComponent<PlayerCtrl>().hp > 0)
		transform.position += Vector3.forward * -player.GetComponent<PlayerCtrl>().speed * Time.deltaTime * 2f;
		
		if((transform.position.z - player.position.z) < -180)
		{
			// At z = -181 with 4 segments of 139.5, the next segment goes at -181 + 558 = 377.
			GradjenjeNivoa.pozicijaZaPrikazivanjeSledecegElementa = transform.position.z + (GradjenjeNivoa.brojPrikazanihElemenata * GradjenjeNivoa.duzinaElementa);
			this.GradjenjeNivoa.NapravinovuTuru();
			this.gameObject.SetActive(false);
		}
	}
}
