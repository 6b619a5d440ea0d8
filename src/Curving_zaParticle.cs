/*
 * Pushes the object every frame by a fraction of Krivine.x and Krivine.y. The oduzimanje flags
 * choose the sign; the movement is not scaled by deltaTime.
 */
using UnityEngine;

public class Curving_zaParticle : MonoBehaviour {

	float umanjenje;
	float umanjenjeY;
	
	// Use this for initialization
	void Start () 
	{
		
	}

	// Update is called once per frame
	void Update () 
	{
		Vector3 vPos = transform.position;
		
		// If x = 10 the step is 10/600 ≈ 0.0167; if x = 30 it is 30/6000 = 0.005, so larger curve
		// values move less.
		if(Krivine.x>-20 && Krivine.x<20 )
				umanjenje = 600;
		else 
				umanjenje = 6000;

		if(Krivine.oduzimanjeX)
				vPos.x = transform.position.x - Mathf.Abs(Krivine.x / umanjenje);
		if(Krivine.oduzimanjeX==false)
				vPos.x = transform.position.x + Mathf.Abs(Krivine.x / umanjenje);
		
		
		// y works the other way round: |y| < 10 divides by 10000, and larger values divide by
		// 1000.
		if(Krivine.y>-10 && Krivine.y<10 )
			umanjenjeY = 10000;
		else 
			umanjenjeY = 1000;
		
		if(Krivine.oduzimanjeY)
			vPos.y = transform.position.y - Mathf.Abs(Krivine.y / umanjenjeY);
		if(Krivine.oduzimanjeY==false)
			vPos.y = transform.position.y + Mathf.Abs(Krivine.y / umanjenjeY);
		
		transform.position = vPos;
	}
}
