/*
 * A pooled coin or banana that scrolls with the player's speed and can be pulled toward the player
 * by the coin magnet. On collection it adds to gold or bananas, plays a sound and the pickup
 * animation, then deactivates itself. OnEnable and DestroyCall both reset the spin animation and
 * the magnet flag, so the object starts clean when reused.
 */
using UnityEngine;

public class KupljenjeNovcica : MonoBehaviour {
	
public bool ifBanana;
public GameObject Coin;
public bool magnetKrenuo;
public bool pokupljen;
public AudioClip zvukCoina;
public AudioClip zvukBanane;
public Transform IskreSvetlostiPrefab;

private Transform PojavaIskriSvetlostiVar;
private PlayerCtrl pc;

void Start () {
	pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
	pokupljen = false;
}

void OnEnable () {
	pokupljen = false;
	magnetKrenuo = false;
	Coin.GetComponent<Animation>().Rewind();
	Coin.GetComponent<Animation>().Play("okretanje_novcica");
}

void Update () {
	if(pc.puCoinMagnet)
	{
		if(Vector3.Distance(transform.position, pc.transform.position) < 45f)
		{
			// Once set, the pull stays on even if the magnet power-up ends, until DestroyCall
			// clears it.
			magnetKrenuo = true;
		}
	}
	if(magnetKrenuo)
	{
		Vector3 targetPos1 = (pc.transform.position - transform.position);
		targetPos1.Normalize();
		// The pull is 2.4 times the player's speed, which beats the 2x backward scroll below.
		transform.Translate(targetPos1*pc.speed*2.4f*Time.deltaTime);
	}
	if(pc.speed>0 && !pc.gameOver && !pc.gameOverKrece)
	{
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
	PojavaIskriSvetlostiVar = Instantiate(IskreSvetlostiPrefab, new Vector3(transform.position.x, transform.position.y + 0.3f, transform.position.z - Random.Range(1.3f,1.6f)), transform.rotation) as Transform;
	Destroy(PojavaIskriSvetlostiVar.gameObject, 0.35f);
}

public void PokupljenNovcic() {
	if(!pokupljen)
	{
		Coin.GetComponent<Animation>().Play("Novcic_pokupljen");
		// Bananas only raise the player's counter; they add no gold and spawn no sparkle.
		if(ifBanana)
		{
			pc.banane +=1;
			GetComponent<AudioSource>().volume = 1;
			GetComponent<AudioSource>().PlayOneShot(zvukBanane);
		}
		else
		{
			GetComponent<AudioSource>().volume = 1;
			GetComponent<AudioSource>().PlayOneShot(zvukCoina);
			if(gameObject.tag == "coinSilver")
			{
				MainMenu.variables.gold += 1;
			MainMenu.coinsCollected += 1;
			}
			if(gameObject.tag == "coin")
			{
				MainMenu.variables.gold += 2;
			MainMenu.coinsCollected += 2;
			}
		
			PojavaIskriSvetlosti();
		}
		// The 0.6 second delay leaves room for "Novcic_pokupljen" to run before the object is
		// hidden.
		Invoke("DestroyCall", 0.6f);
		pokupljen = true;
	}
}
void DestroyCall()
{
	magnetKrenuo = false;
	Coin.GetComponent<Animation>().Stop();
	Coin.GetComponent<Animation>().Play("okretanje_novcica");
	gameObject.SetActive(false);
}

}
