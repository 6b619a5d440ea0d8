using UnityEngine;

public class KontrolaMuzike : MonoBehaviour {

	public static bool ukljucenaMuzika = true;

	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Plays again after the clip ends while music is on; pausing keeps the playback position.
		if(ukljucenaMuzika)
		{
			if(!GetComponent<AudioSource>().isPlaying)
				GetComponent<AudioSource>().Play();
		}else
		{
			GetComponent<AudioSource>().Pause();
		}
	}
}
