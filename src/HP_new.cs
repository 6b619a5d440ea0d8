/*
 * Shows health as a green bar. It works out the percentage like HPBar, but when the value changes
 * it scales HpZeleno's x by that fraction of sirinaHp and shifts it so the bar shrinks toward the
 * negative side.
 */
using UnityEngine;

public class HP_new : MonoBehaviour {

	//HPPromene
	public float hp;
	
	public float hpPre;
	
	public GameObject HpZeleno;
	
	public float sirinaHp = 2.17717f;
	public float xPosHp = 2.858281f;
	
	private Boss bs;
	private PlayerCtrl pc;
	
	// Use this for initialization
	void Start () 
	{
		xPosHp = xPosHp / sirinaHp;
		if(transform.root.GetComponent<PlayerCtrl>())
		{
			pc= transform.root.GetComponent<PlayerCtrl>();
		}
		if(transform.root.GetComponent<Boss>())
		{
			bs = transform.root.GetComponent<Boss>();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(transform.root.GetComponent<PlayerCtrl>())
		{
			hp = pc.hp / (pc.basheHp / 100);
		}
		else if(transform.root.GetComponent<Boss>())
		{
			hp = bs.HP / (bs.baseHP / 100);
		}
		
		if(hpPre != hp)
		{
			hpPre = hp;
			PromeniHP();
		}
		
	}
	
	void PromeniHP()
	{
		// At 50%, the scale is 0.5·2.17717 ≈ 1.089 and x = -1.089403 + 0.5·1.089403 ≈ -0.545. At
		// 100% x is 0; at 0% the width is 0 and x is -1.089403.
		HpZeleno.transform.localScale = new Vector3((hp / 100) * sirinaHp, HpZeleno.transform.localScale.y, HpZeleno.transform.localScale.z);
		HpZeleno.transform.localPosition = new Vector3(-1.089403f - (hp / 100) * -(1.089403f), HpZeleno.transform.localPosition.y,HpZeleno.transform.localPosition.z);
	}
}
