/*
 * A pooled pickup that scrolls toward the camera with the player's speed and is disabled once it
 * passes behind z = -150. When collected, it plays a sound, spawns a short-lived sparkle and turns
 * itself off. OnEnable clears pokupljen so a reused object can be collected again.
 */
using UnityEngine;

public class KupljenjeAvatara : MonoBehaviour {
	
public bool pokupljen;
public AudioClip zvukCoina;
public Transform IskreSvetlostiPrefab;

private Transform PojavaIskriSvetlostiVar;
private PlayerCtrl pc;

void Start () {
	pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
	pokupljen = false;
}

void OnEnable () {
	pokupljen = false;
}

void Update () {
	if(pc.puCoinMagnet)
	{	
		if(Vector3.Distance(transform.position, pc.transform.position) < 45f)
		{
		}
	}
	if(pc.speed>0 && !pc.gameOver && !pc.gameOverKrece)
	{
		// Translate works in local space, so this moves the pickup along its own back axis at
		// twice the player's speed.
		transform.Translate(Vector3.forward*-pc.speed*Time.deltaTime*2f);
	}
	if(gameObject.transform.position.z < -150)
	{
		gameObject.SetActive(false);
	}
}

void OnEnter (Collider collision) {
	if(collision.gameObject.name == "_PLAYER")
	{
		PokupljenNovcic();
	}
}

void PojavaIskriSvetlosti() {
	// The sparkle appears 0.3 above and 1.3 to 1.6 behind the pickup and is destroyed after 0.35
	// seconds.
	PojavaIskriSvetlostiVar = Instantiate(IskreSvetlostiPrefab, new Vector3(transform.position.x, transform.position.y + 0.3f, transform.position.z - Random.Range(1.3f,1.6f)), transform.rotation) as Transform;
	Destroy(PojavaIskriSvetlostiVar.gameObject, 0.35f);
}

public void PokupljenNovcic() {
	if(!pokupljen)
	{
	GetComponent<AudioSource>().volume = 1;
	GetComponent<AudioSource>().PlayOneShot(zvukCoina);
	if(gameObject.tag == "avatari")
	{
		// Only objects tagged "avatari" (the pool's, which PlayerCtrl messages) pay 1 gold and 10 powercores and show the middle text.
		MainMenu.variables.gold += 1;
		MainMenu.variables.powercores += 10;
		pc.SredinaTxt = pc.pokAvatar10pcTxt;
		pc.prikaziSrednjuTxt = true;
	}
	
	PojavaIskriSvetlosti();
	Invoke("DestroyCall", 0.1f);
	pokupljen = true;
	}
}
void DestroyCall()
{
	gameObject.SetActive(false);
}
}
