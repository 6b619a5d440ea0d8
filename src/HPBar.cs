/*
 * Shows health as a percentage using one of eleven materials. Start finds PlayerCtrl or Boss on
 * the root object. Each frame the current health becomes a percentage of the base, and PromeniHP
 * swaps the material only when that percentage changes.
 */
using UnityEngine;

public class HPBar : MonoBehaviour {

	//HPPromene
	public float hp;
	
	public float hpPre;
	
	public Material mat0;
	public Material mat1;
	public Material mat2;
	public Material mat3;
	public Material mat4;
	public Material mat5;
	public Material mat6;
	public Material mat7;
	public Material mat8;
	public Material mat9;
	public Material mat10;
	
	private Boss bs;
	private PlayerCtrl pc;
	
	// Use this for initialization
	void Start () 
	{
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
			// With hp 750 and basheHp 1000 this gives 750 / 10 = 75, which selects mat3. If the
			// root has neither component, hp keeps its last value.
			hp = pc.hp / (pc.basheHp / 100);
		}
		else if(transform.root.GetComponent<Boss>())
		{
			hp = bs.HP / (bs.baseHP / 100);
		}
		
		// Comparing with hpPre means the material is set only on frames where the percentage
		// actually changed.
		if(hpPre != hp)
		{
			hpPre = hp;
			PromeniHP();
		}
		
	}
	
	void PromeniHP()
	{
		// Bands: exactly 100 gives mat0, [90,100) gives mat1, and so on down to [3,20) for mat9
		// and [0,3) for mat10. A value above 100 or below 0 matches no band and keeps the current
		// material.
		if(hp == 100)
		{
			GetComponent<Renderer>().material = mat0;
		}
		if(hp >= 90 && hp < 100)
		{
			GetComponent<Renderer>().material = mat1;
		}
		if(hp >= 80 && hp < 90)
		{
			GetComponent<Renderer>().material = mat2;
		}
		if(hp >= 70 && hp < 80)
		{
			GetComponent<Renderer>().material = mat3;
		}
		if(hp >= 60 && hp < 70)
		{
			GetComponent<Renderer>().material = mat4;
		}
		if(hp >= 50 && hp < 60)
		{
			GetComponent<Renderer>().material = mat5;
		}
		if(hp >= 40 && hp < 50)
		{
			GetComponent<Renderer>().material = mat6;
		}
		if(hp >= 30 && hp < 40)
		{
			GetComponent<Renderer>().material = mat7;
		}
		if(hp >= 20 && hp < 30)
		{
			GetComponent<Renderer>().material = mat8;
		}
		if(hp >= 3 && hp < 20)
		{
			GetComponent<Renderer>().material = mat9;
		}
		if(hp >= 0 && hp < 3)
		{
			GetComponent<Renderer>().material = mat10;
		}
	}
}
