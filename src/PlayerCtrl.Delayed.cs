/*
 * Delayed player effects, mostly started through Invoke by method name or as coroutines, that
 * switch gameplay flags, speed and spawned effects on or off once some time has passed. The
 * bazooka coroutine raises speed and schedules UsporiNaucnikaPosleBazuke, which restores it from
 * speedUp. GayaAbilityMeta picks, after a delay, either a lane teleport or the tunnel ray
 * ultimate.
 */
using UnityEngine;
using System.Collections;

public partial class PlayerCtrl : MonoBehaviour
{
	IEnumerator BazookaPosleAnimacijeAB1()
	{		
		
		yield return new WaitForSeconds(0.97f);
		PokaziSpeedBoostParticle ();
		PojavaSC_A1_GreenRay();
		speedUp=speed;
		// Example: speed 10 keeps speedUp at 10 and becomes 13.8, until the restore three seconds
		// later.
		speed+=speed*0.38f;
	
		// The vignette on the main camera stays on for the length of the boost and is turned off
		// in UsporiNaucnikaPosleBazuke.
		MainCamera.transform.GetComponent<Vignetting>().enabled = true;
		Invoke("UsporiNaucnikaPosleBazuke",3f);
	}
  /// <summary>
  /// Compounds the factor once per level, each step on the running result. With base 100, factor
  /// 0.1 and level 2, sign 1 gives 110 then 121, and sign -1 gives 90 then 81. Level 0 or below
  /// returns the base.
  /// </summary>
  public static float CalculateAbility(int abilityLevel, float factor, float baseValue, int sign)
    {
        float result = baseValue;
        for (int i = 0; i < abilityLevel; i++)
        {
            result += sign * result * factor;
        }
        return result;
    }

	void VratiSkocioPauza()
	{
		skocioPauza = false;
	}

	void UgasiBurn()
	{
		
		passiveBurnParticlePojava.SetActive(false);
	}
	public void UgasiBoolBurn()
	{
		// pustenDemonBurn is cleared half a second later rather than at once.
		Invoke("UgasiBoolBurnLate", 0.5f);
	}
	public void UgasiBoolBurnLate()
	{
		pustenDemonBurn=false;
	}
	void VratineunistivostPosleHeadStarta()
	{
		neunistivostPosleHeadStarta = false;
	}
	void PojavaDL_AB2URuci()
	{
		DL_Ability2Pojava =(GameObject)Instantiate(PojavaDL2URuciModel, RukaDemonLorda.transform.position, transform.rotation);
		// Parenting to the Demon Lord's hand makes the short-lived effect follow the hand for its
		// 0.3 seconds.
		DL_Ability2Pojava.transform.parent = RukaDemonLorda.transform;
		Destroy(DL_Ability2Pojava.gameObject, 0.3f);
	}


	void PrikaziEksplozijuKarta()
	{
		// The integer Random.Range excludes its maximum, so the explosion spawns 2 or 3 units
		// above the player and 1 unit ahead.
		if (statsSelectedVehicle == 0) {
			explozijaCarta =
				(GameObject)Instantiate (explCartVK, new Vector3 (transform.position.x, transform.position.y + 1 + Random.Range (1, 3), transform.position.z + 1), transform.rotation);
		}
		if (statsSelectedVehicle == 1)
		{
			explozijaCarta =
				(GameObject)Instantiate (explCartDS, new Vector3 (transform.position.x, transform.position.y + 1 + Random.Range (1, 3), transform.position.z + 1), transform.rotation);
		}
		if (statsSelectedVehicle == 2)
		{
			explozijaCarta =
				(GameObject)Instantiate (explCartRM, new Vector3 (transform.position.x, transform.position.y + 1 + Random.Range (1, 3), transform.position.z + 1), transform.rotation);
		}
		if (statsSelectedVehicle == 3)
		{
			explozijaCarta =
				(GameObject)Instantiate (explCartDL, new Vector3 (transform.position.x, transform.position.y + 1 + Random.Range (1, 3), transform.position.z + 1), transform.rotation);
		}
		if (statsSelectedVehicle == 4)
		{
			explozijaCarta =
				(GameObject)Instantiate (explCartGY, new Vector3 (transform.position.x, transform.position.y + 1 + Random.Range (1, 3), transform.position.z + 1), transform.rotation);
		}
		if (statsSelectedVehicle == 5)
		{
			explozijaCarta =
				(GameObject)Instantiate (explCartMS, new Vector3 (transform.position.x, transform.position.y + 1 + Random.Range (1, 3), transform.position.z + 1), transform.rotation);
		}

		// The spawned explosion is removed two seconds later.
		Destroy(explozijaCarta, 2f);
	}
	
	void PostaviGameOverPosleSekunde()
	{
		
			gameOver=true;
	}
	void PostaviEkspolziju()
	{
		proslaEksplozijaPrepreke = false;
	}
	void UsporiNaucnikaPosleBazuke()
	{
		MainCamera.transform.GetComponent<Vignetting>().enabled = false;
		speed = speedUp;
	}
	IEnumerator TrajanjeRotiranja()
	{
		
		yield return new WaitForSeconds (1f);
		rotateToTarget = false;
		vracaSeUPoziciju = true;
	}
	void CekanjePrePojaveDLAB2()
	{
		PojavaDLAbility2();
	}
	void CekanjePreBacanjaLasa()
	{
		PojavaDS_AB2_Lasso();
	}
	public void GayaAbilityMeta()
	{
		GayaTouchSine.SetActive(false);
		GajaRasteAbility1 = false;
		// A teleport is scheduled after 0.3 seconds; otherwise the tunnel ray is scheduled after
		// 0.85 seconds.
		if (GayaAbillity1)
		{
			Invoke("UradiTeleportGaye", 0.3f);
		}
		else
		{
			Invoke("UradiZrakKrozTunel", 0.85f);
		}
	}
	void UradiTeleportGaye()
	{
		Invoke("PojavaGajinTeleport", 0.2f);
		// Lanes 1 to 4 map to fixed x positions about 4.03 apart. Any other value leaves x
		// unchanged.
		switch (pritisnutaSina)
		{
		case 1:
			
			transform.position=new Vector3(-5.567297f, transform.position.y, transform.position.z);
			break;
		case 2:
			transform.position=new Vector3(-1.535296f, transform.position.y, transform.position.z);

			break;
		case 3:
			transform.position=new Vector3(2.496704f, transform.position.y, transform.position.z);
			
			break;
		case 4:
			transform.position=new Vector3(6.528706f, transform.position.y, transform.position.z);
			
			break;
		}
		// Both lane fields take the pressed lane, even when no case matched.
		sina=pritisnutaSina;
		Sina=pritisnutaSina;
		stopAutoAttack=false;
		
		
		// ResetGayaPassiveA1 is scheduled seven seconds later.
		gayaPasivA1=0.7f;
		Invoke("ResetGayaPassiveA1",7f);
		
		
	}
	
	void UradiZrakKrozTunel()

	{
		
		// Starting the ray spends all ultimate energy.
		ultimateEnergy = 0;
		
		ultimate = true;
		
		stopAutoAttack = true;
		ukljucenUltimate = false;
		pritisnutResourcePowerCores = true;
		anim.SetBool(ultimateBool,true);
		PojavaGajinogZraka();
		
	}
	void IskljuciAutoAttack()
	{
		if (autoAttack)
		{
			// The timer is set only when auto attack was on before this call.
			autoAttackTimer = 1.251f;
		}
		autoAttack = false;
		
		autoAttackProslo2Sekunde=true;
		
		autoAttackProslo2SekundeTimer = 0;
	}
}
