/*
 * Combat and status effects for a player. CastAbillity sends an ability index to the handler for
 * the current character. AutoAttack builds ultimate energy and sends delayed damage, tagged with a
 * passive, to the target's PlayerCtrl. On the player that is hit, PrimenaPasiva turns that passive
 * into a slowdown, damage over time, immobilisation or a forced swipe. Many timed effects end
 * through Invoke calls by method name, so the small toggle methods here are called by string, and
 * renaming one silently stops its effect from ending. The RPC methods pass networked hits to the
 * same local handlers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public partial class PlayerCtrl : MonoBehaviour
{
		/// <summary>
		/// myCharacter holds one of these values, and CastAbillity, AutoAttack and ZvukPogodka all
		/// branch on it.
		/// </summary>
		public enum character
		{
				DemonLord,
				Viking,
				Gaia,
				Roman,
				Desperado,
				MadScientist
		}

		public enum vehicle
		{
				vehicleDemonLord,
				vehicleViking,
				vehicleGaia,
				vehicleRoman,
				vehicleDesperado,
				vehicleMadScientist
		}

		/// <summary>
		/// Index 3 is the ultimate for every character, and 1 and 2 are the regular abilities. Any
		/// other index does nothing. Targeted abilities for several characters share
		/// DetektovanTargetZaAbility, and Gaia and Roman share GayaAbilityMeta.
		/// </summary>
		public void CastAbillity (int abillityIndex)
		{
				switch (myCharacter) {
				case character.DemonLord:
						if (abillityIndex == 1 || abillityIndex == 2) {
								DetektovanTargetZaAbility ();
						}
						if (abillityIndex == 3) {
								PojavaDLUltimate ();
						}
						break;
				case character.Desperado:
						if (abillityIndex == 1 || abillityIndex == 2) {
								DetektovanTargetZaAbility ();
						}
						if (abillityIndex == 3) {
								UltimateDesperadoCast ();
						}
						break;
				case character.Gaia:
						if (abillityIndex == 1 || abillityIndex == 3) {
								GayaAbilityMeta ();
						}
						if (abillityIndex == 2) {
								DetektovanTargetZaAbility ();
						}
						break;
				case character.MadScientist:
						if (abillityIndex == 1) {
								PojavaSC_A1_GreenRay ();
						}
						if (abillityIndex == 2) {
								DetektovanTargetZaAbility ();
						}
						if (abillityIndex == 3) {
								SC_Ulti ();
						}
						break;
				case character.Roman:
						if (abillityIndex == 1 || abillityIndex == 2) {
								GayaAbilityMeta ();
						}
						if (abillityIndex == 3) {
								RM_Ulti ();
						}
						break;
				case character.Viking:
						if (abillityIndex == 1) {
								DetektovanTargetZaAbility ();
						}
						if (abillityIndex == 2) {
								PojavaVK_A2_SvetlosnaLopta ();
						}
						if (abillityIndex == 3) {
								DetektovanUltimateVikinga ();
						}

						break;
				}
		}

		[RPC]
		void RemoteAutoAttack (int viewID)
		{
		}

		private void AutoAttack (GameObject target)
		{
				// poslednjiAbility is cleared even when the early return below skips the attack.
				poslednjiAbility = 0;
				if (immobilised || preventingAbillities)
						return;
				anim.SetBool (autoAttackBool, true);
				autoAttack = true;

				if (okreniNazad) {
						okreniNazad = false;
						vremeOkretanja = UnityEngine.Random.Range (4, 15);
						protekloVremeDoOkretanja = 0;
						protekloOkretanje = 0;
						RotirajPremaKameri ();
				}

				// Each auto attack adds 10 ultimate energy while ukljuciUltiBoost is set and 5
				// otherwise; IskljuciUltiBoost clears the flag.
				if (ukljuciUltiBoost) {
						ultimateEnergy += 10;
				} else {
						ultimateEnergy += 5;

				}
				vikingPasivAA += 0.2f;

				float myDamage;
				if (puDamageIncrease) {
						myDamage = 2 * CalculateAbility ((statsPower - 8), 0.15f, aaSmanjenjeEnergije, 1);
				} else {
						myDamage = CalculateAbility ((statsPower - 8), 0.15f, aaSmanjenjeEnergije, 1);
				}
				// DemonLord, Desperado and Roman damage the target here through LateDamage, with a
				// 0.7 second delay and a passive, and target must have a PlayerCtrl. Viking, Gaia
				// and MadScientist only set a waiting flag and deal no damage in this method.
				if (myCharacter == PlayerCtrl.character.DemonLord) {
						// The last argument is a separate base for the burn, computed with 10 in
						// place of aaSmanjenjeEnergije. DL_AA_DOT then deals it in three ticks of
						// a third each.
						target.GetComponent<PlayerCtrl> ().LateDamage (myDamage, 0.7f, Passive.DL_AA_DOT, CalculateAbility ((statsPower - 8), 0.15f, 10, 1));

						GameObject DLAutoAttackGO = Instantiate (DLAutoAttack, desniDLprst.transform.position, transform.rotation) as GameObject;
						DLAutoAttackGO.transform.parent = desniDLprst.transform;
						Destroy (DLAutoAttackGO, 0.65f);
				}

				if (myCharacter == PlayerCtrl.character.Desperado) {
						// Desperado passes its own damage as the passive value, so a critical
						// repeats the full hit through PogodakMetka.
						target.GetComponent<PlayerCtrl> ().LateDamage (myDamage, 0.7f, Passive.DS_AA_Critical, myDamage);
						GetComponent<AudioSource> ().volume = 0.9f;
						pucanjPistolja = true;
				}

				if (myCharacter == PlayerCtrl.character.Roman) {
						target.GetComponent<PlayerCtrl> ().LateDamage (myDamage, 0.7f, Passive.RO_AA_SlowDown, 0);
						baciStreluPosleAnimacije = true;
				}

				if (myCharacter == PlayerCtrl.character.Viking) {
						sacekajPreVK_AA = true;
				}

				if (myCharacter == PlayerCtrl.character.Gaia) {
						sacekajPreGY_AA = true;
				}

				if (myCharacter == PlayerCtrl.character.MadScientist) {
						sacekajPreSC_AA = true;
				}

				autoAttackProslo2Sekunde = false;
		}

		private void VratiUdaracAira ()
		{
				mozeDaUdariIzAirJumpa = true;
		}



		[RPC]
		private void RemoteDespParticle ()
		{
				// The effect stays on for 1.5 seconds until IskljuciCritical hides it.
				PassiveCriticalPojava.SetActive (true);
				Invoke ("IskljuciCritical", 1.5f);

		}

		void IskljuciUltiBoost ()
		{
				ukljuciUltiBoost = false;
		}

		void IskljuciCritical ()
		{
				PassiveCriticalPojava.SetActive (false);
		}

		void VratiAirJump ()
		{
				SwipeUp = SwipeDown = false;
				skocioAirJump = false;
		}

		void AirJumpShake ()
		{
				MainCamera.transform.GetComponent<ShakeCAmera> ().shake = 0.2f;
		}


		void IskljuciSpeedBoost ()
		{
				// The speed restore runs 0.1 seconds later instead of at once.
				Invoke ("VratiPocetnoUbrzanjeSpeedBoost", 0.1f);
		}

		void VratiKlackalicu ()
		{
				// The rocking animation restarts only if the player has not fallen, is not auto
				// attacking and the game is not over or ending.
				if (!paoJe && !autoAttack && !gameOverKrece && !gameOver) {
						Plejer.GetComponent<Animation> ().Play ("Klacenje");
				}
		}

		void OdigrajAirJump ()
		{
				Plejer.GetComponent<Animation> ().Play ("AirJumper");
		}

		void OdigrajAirJump1 ()
		{
				Plejer.GetComponent<Animation> ().Play ("AirJumperShort");
		}

		void IskljuciPuShield ()
		{
				puShield = false;
		}

		void IskljuciPuCoingMagnet ()
		{
				puCoinMagnet = false;
		}

		void IskljuciPuDamage ()
		{
				puDamageIncrease = false;
		}

		public void ZatresiSeKadTeMinjonUdari ()
		{
				if (!skocioGore && !skocioLevo && !skocioDesno && !autoAttack) {

						Plejer.GetComponent<Animation> ().Play ("ZatreseSeOdMinjona");
						Invoke ("VratiKlackalicu", 0.7f);
				}
				// 30 damage is reduced by 2% per armor point above 8. At statsArmor 18 this gives
				// 30 × 80 / 100 = 24. At 58 or more the factor reaches 0 or goes negative, and the
				// clamp below stops the damage.
				float myDamage = 30f * ((100 - ((statsArmor - 8) * 2))) / 100f;
				if (!MainMenu.tutorial)
						hp -= myDamage > 0 ? myDamage : 0;

		}

		public void ZvukPogodka ()
		{
				// The volume is chosen at random between 0.2 and 0.6, and the clip is the hit
				// sound of this player's own character.
				GetComponent<AudioSource> ().volume = 0.2f + UnityEngine.Random.Range (0f, 0.4f);
				if (myCharacter == character.DemonLord)
						GetComponent<AudioSource> ().PlayOneShot (hittedDeamon);

				if (myCharacter == PlayerCtrl.character.Viking)
						GetComponent<AudioSource> ().PlayOneShot (hittedViking);

				if (myCharacter == PlayerCtrl.character.Desperado)
						GetComponent<AudioSource> ().PlayOneShot (hittedDesperado);

				if (myCharacter == PlayerCtrl.character.Gaia)
						GetComponent<AudioSource> ().PlayOneShot (hittedGaia);

				if (myCharacter == PlayerCtrl.character.Roman)
						GetComponent<AudioSource> ().PlayOneShot (hittedRoman);

				if (myCharacter == PlayerCtrl.character.MadScientist)
						GetComponent<AudioSource> ().PlayOneShot (hittedScientist);

				varnicenje = false;
				pauzaPosleHurt = true;
		}

		void OnApplicationQuit ()
		{
				// Keeps MainMenu.level across sessions under the "level" key.
				PlayerPrefs.SetInt ("level", MainMenu.level);
				PlayerPrefs.Save ();
		}


		/// <summary>
		/// This only sets flags and never clears them; VratiAirJump resets Up and Down.
		/// </summary>
		public void SetControl (InputCtrl.SwipeDirection sw)
		{
				if (sw == InputCtrl.SwipeDirection.Left)
						SwipeLeft = true;
				if (sw == InputCtrl.SwipeDirection.Right)
						SwipeRight = true;
				if (sw == InputCtrl.SwipeDirection.Down)
						SwipeDown = true;
				if (sw == InputCtrl.SwipeDirection.Up)
						SwipeUp = true;

		}

		void PojavaUltiPucnjaDesperadaDesna ()
		{
				PojavaDS_UL_FrontBackShotDesna ();
		}

		void PojavaUltiPucnjaDesperada ()
		{
				PojavaDS_UL_FrontBackShot ();
		}

		void UltimateDesperadoCast ()
		{
				// Each call fires only within a window of ultimateDesperadoTimer, so it must be
				// called repeatedly as that timer grows. prosla1faza and prosla2faza limit each
				// window to one volley. A timer of exactly 1.4165 falls in neither window because
				// both tests are strict.
				if (ultimateDesperadoTimer > 0.44f && ultimateDesperadoTimer < 1.4165f && !prosla1faza) {
						GetComponent<AudioSource> ().volume = 1f;
						pucanjPistolja = true;
						PojavaUltiPucnjaDesperada ();
						// One volley is an immediate shot plus left and right shots at 0.3, 0.6
						// and 0.9 seconds. Sparks fire twice at 0 and once at each later step.
						Invoke ("PojavaDuplihIskriOdPistolja", 0f);
						Invoke ("PojavaDuplihIskriOdPistolja", 0f);
						Invoke ("PojavaDuplihIskriOdPistolja", 0.3f);
						Invoke ("PojavaDuplihIskriOdPistolja", 0.6f);
						Invoke ("PojavaDuplihIskriOdPistolja", 0.9f);
						Invoke ("PojavaUltiPucnjaDesperada", 0.3f);
						Invoke ("PojavaUltiPucnjaDesperada", 0.6f);
						Invoke ("PojavaUltiPucnjaDesperada", 0.9f);
						Invoke ("PojavaUltiPucnjaDesperadaDesna", 0.3f);
						Invoke ("PojavaUltiPucnjaDesperadaDesna", 0.6f);
						Invoke ("PojavaUltiPucnjaDesperadaDesna", 0.9f);

						prosla1faza = true;
				}

				if (ultimateDesperadoTimer > 1.4165f && ultimateDesperadoTimer < 2.0330f && !prosla2faza) {
						GetComponent<AudioSource> ().volume = 1f;
						PojavaUltiPucnjaDesperada ();
						Invoke ("PojavaDuplihIskriOdPistolja", 0f);
						Invoke ("PojavaDuplihIskriOdPistolja", 0f);
						Invoke ("PojavaDuplihIskriOdPistolja", 0.3f);
						Invoke ("PojavaDuplihIskriOdPistolja", 0.6f);
						Invoke ("PojavaDuplihIskriOdPistolja", 0.9f);
						Invoke ("PojavaUltiPucnjaDesperada", 0.3f);
						Invoke ("PojavaUltiPucnjaDesperada", 0.6f);
						Invoke ("PojavaUltiPucnjaDesperada", 0.9f);
						Invoke ("PojavaUltiPucnjaDesperadaDesna", 0.3f);
						Invoke ("PojavaUltiPucnjaDesperadaDesna", 0.6f);
						Invoke ("PojavaUltiPucnjaDesperadaDesna", 0.9f);
						prosla2faza = true;
				}

				// After 2.833 the timer and both phase flags reset and ultimateDesperado ends, so
				// the next cast starts again from the first window.
				if (ultimateDesperadoTimer > 2.8330f) {
						ultimateDesperadoTimer = 0;
						ultimateDesperado = false;
						prosla1faza = false;
						prosla2faza = false;
				}
		}


		void RM_Ulti ()
		{
				PojavaRM_UL_ZlatnaPrasina ();
				GetComponent<AudioSource> ().PlayOneShot (cheeringZvuk);
				Invoke ("VratiRMPovecanje", 10f);
				MainCamera.transform.GetComponent<Vignetting> ().enabled = true;
				// The current stats are saved before the boost so that VratiRMPovecanje can
				// restore them 10 seconds later.
				RomanUltiPower = statsPower;
				RomanUltiArmor = statsArmor;
				RomanUltiStability = statsStability;
				RomanUltiSpeed = statsSpeed;
				RomanUltiStatSpeed = speed;
				RomanUltiStamina = statsStamina;
				// Integer stats are truncated, so statsPower 12 gains (int)2.4 = 2 and becomes 14.
				// The float speed gains the full 20%, so 20 becomes 24.
				statsPower += (int)(statsPower * 0.20f);
				statsArmor += (int)(statsArmor * 0.20f);
				statsStability += (int)(statsStability * 0.20f);
				statsSpeed += (int)(statsSpeed * 0.20f);
				speed += speed * 0.20f;
				statsStamina += (int)(statsStamina * 0.20f);
		}

		void VratiRMPovecanje ()
		{
				MainCamera.transform.GetComponent<Vignetting> ().enabled = false;
				statsPower = (int)RomanUltiPower;
				statsArmor = (int)RomanUltiArmor;
				statsStability = (int)RomanUltiStability;
				statsSpeed = (int)RomanUltiSpeed;
				statsStamina = (int)RomanUltiStamina;
				speed = RomanUltiStatSpeed;
		}

		void SC_Ulti ()
		{
				PojavaRM_UL_PrazanMetak ();
		}

		public void Revive ()
		{
				GetComponent<AudioSource> ().PlayOneShot (menuClick);

				vratiLaganoSpeed = false;
				// IspaljenPlejer is reset only outside the multiplayer scene.
				if (!MainMenu.multiplayerScene)
						IspaljenPlejer = false;
				PocetniBoosTraje = false;
				PocetnoIspaljivanjeBrzina = 0;
				PovecajPocetnuBrzinuDoMaxa = false;
				PovecajPocetniSpeedBoostDoMaxa = false;
				PovecajPocetniSpeedBoostDoMaxaTimer = 0;
				speedBoostFinal = false;
				SmanjenjeBrzine ();

				Krivine.isWorking = true;

				// In game modes 2 and above, the speed saved in zapamcenSpeed is restored.
				if (MainMenu.gameMode >= 2) {
						speed = zapamcenSpeed;
				}
				zapamcenSpeedRevive = false;
				PostavljanjeHealtha ();
				proslaEksplozijaPrepreke = false;

				paoJe = false;
				gameOver = false;
				gameOverKrece = false;
				udarenJump = false;
				championModel.SetActive (true);
				cartModel.SetActive (true);
				anim.SetBool (idleBool, true);
				hpBar.SetActive (true);

				championModel.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0));
				Plejer.GetComponent<Animation> ().Rewind ("Klacenje");
				trajanjeRevive = true;
				// Revive protection lasts 1 second with autoRevive and 5 seconds otherwise.
				if (autoRevive) {
						gameOverReviveTimer = 1;
				} else {
						gameOverReviveTimer = 5;
				}
		}

		public void pojavazlatnaPrasina ()
		{
				zlatnaPrasinaPojava = Instantiate (zlatnaPrasina, base.transform.position, base.transform.rotation) as GameObject;
				zlatnaPrasinaPojava.transform.parent = base.transform;
				// The dust effect is removed after 5 seconds, but insigna stays set.
				Destroy (zlatnaPrasinaPojava.gameObject, 5);
				insigna = true;
		}

		public void SlowDown (float factor, float time)
		{
				PokaziSpeedSlowParticle ();
				// The speed at cast time is saved and written back after `time` seconds; a slowdown
				// cast while one is on keeps the speed saved by the first. For example, factor 0.15
				// on speed 20 gives 17 for the duration.
				if (!IsInvoking ("RestoreSpeedFromSlowDown"))
						savedSpeedSD = speed;
				// factor is a fraction: 0.25 removes a quarter of the current speed.
				speed = speed - speed * factor;
				Invoke ("RestoreSpeedFromSlowDown", time);
		}

		public void RestoreSpeedFromSlowDown ()
		{
				speed = savedSpeedSD;
		}

		[RPC]
		public void RemotePogodakMetka (float damageFromAttacker)
		{
				PogodakMetka (damageFromAttacker);
		}

		private void DamageOverTime (float myDamage, int time)
		{
				// The fire effect is placed 3 units above and 1.5 units behind the player,
				// attached to championModel, and lasts as long as the damage ticks.
				PojavaVatre = Instantiate (Vatra, new Vector3 (base.transform.position.x, base.transform.position.y + 3f, base.transform.position.z - 1.5f), Quaternion.Euler (new Vector3 (0, 0, 0))) as Transform;
				PojavaVatre.transform.parent = championModel.transform;
				Destroy (PojavaVatre.gameObject, time);
				StartCoroutine (DamageOverTimeLoop (myDamage, time));

		}

		/// <summary>
		/// Same ticks as DamageOverTime, but without the fire effect.
		/// </summary>
		private void DamageOverTimeSC (float myDamage, int time)
		{
				StartCoroutine (DamageOverTimeLoop (myDamage, time));

		}

		/// <summary>
		/// The first tick lands after one second, and time ticks are dealt in total; myDamage 10
		/// with time 3 removes 30 over 3 seconds. Each tick is taken from hp directly, without the
		/// armor formula used in PogodakMetka.
		/// </summary>
		IEnumerator DamageOverTimeLoop (float myDamage, int time)
		{
				for (int j = 0; j < time; j++) {
						yield return new WaitForSeconds (1f);
						hp -= myDamage;
				}
		}

		void TurnOffImmobile ()
		{
				immobilised = false;
		}

		public void PogodakMetka (float damageFromAttacker)
		{
				// While shieldViking is set, the hit is ignored completely: no damage, effect or
				// sound.
				if (shieldViking) {
						foreach (GameObject bot in BotPlayer) {
						}
						return;
				}
				// Armor scales the damage as in ZatresiSeKadTeMinjonUdari: 100 damage at
				// statsArmor 18 becomes 80.
				float myDamage = damageFromAttacker * ((100 - ((statsArmor - 8) * 2))) / 100;

				// Once hp is at or below 15% of basheHp, passiveShieldFuturistic cuts damage to
				// 30%.
				if (hp <= (basheHp * 0.15f) && passiveShieldFuturistic) {
						myDamage *= 0.3f;
				}

				hp -= myDamage > 0 ? myDamage : 0;
				PojavaEksplozije = Instantiate (Eksplozija, new Vector3 (base.transform.position.x, base.transform.position.y + 1.5f, base.transform.position.z), Quaternion.Euler (new Vector3 (20f, 0, 0))) as Transform;
				PojavaEksplozije.transform.parent = base.transform;
				Destroy (PojavaEksplozije.gameObject, 0.7f);

				randomZvuk = UnityEngine.Random.Range (0f, 3f);
				GetComponent<AudioSource> ().volume = .6f + UnityEngine.Random.Range (0f, 3f);

				randomZvuk = UnityEngine.Random.Range (0f, 5f);

				GetComponent<AudioSource> ().volume = .6f + UnityEngine.Random.Range (0f, 3f);
				// Each band of width 1 picks a clip, and both of the top two bands play the
				// explosion. A roll of exactly 0 plays nothing.
				if (randomZvuk > 0f && randomZvuk <= 1f) {
						GetComponent<AudioSource> ().PlayOneShot (zvukMinionCrash1);
				}
				if (randomZvuk > 1f && randomZvuk <= 2f) {
						GetComponent<AudioSource> ().PlayOneShot (zvukMinionCrash2);
				}
				if (randomZvuk > 2f && randomZvuk <= 3f) {
						GetComponent<AudioSource> ().PlayOneShot (zvukMinionCrash3);
				}
				if (randomZvuk > 3f && randomZvuk <= 4f) {
						GetComponent<AudioSource> ().PlayOneShot (zvukMinionExplozija);
				}
				if (randomZvuk > 4f && randomZvuk <= 5f) {
						GetComponent<AudioSource> ().PlayOneShot (zvukMinionExplozija);
				}
		}

		public void PrimenaPasiva (Passive passive, float myDamage = 0)
		{

				// rand is in [0, 10), so rand < 1 is a 10% chance, rand < 2 is 20% and rand < 5 is
				// 50%.
				float rand = UnityEngine.Random.Range (0f, 10f);
				switch (passive) {
				case Passive.No_Passive:
						{
								return;
						}
				case Passive.RO_AA_SlowDown:
						{
								if (rand >= 0 && rand < 1) {
										SlowDown (0.150f, 1.5f);
								}
								break;
						}

				case Passive.RO_A1_SlowDown:
						{
								if (rand >= 0 && rand < 1) {
										SlowDown (0.10f, 1.5f);
								}
								break;
						}
				case Passive.DL_AA_DOT:
						{
								// Half of Demon Lord auto attacks burn for three ticks of myDamage
								// / 3, which adds up to myDamage in total.
								if (rand >= 0 && rand < 5)
										DamageOverTime (myDamage / 3, 3);
								break;
						}
				case Passive.DL_A1_DOT:
						{
								DamageOverTime (myDamage / 3, 3);
								break;
						}
				case Passive.DL_A2_DOT_SlowDown:
						{
								DamageOverTime (myDamage / 3, 3);
								SlowDown (0.15f, 1.5f);
								break;
						}
				case Passive.DL_UL_SlowDown:
						{
								SlowDown (0.25f, 2f);
								break;
						}
				case Passive.VK_A1_SlowDown:
						{
								SlowDown (0.15f, 1.5f);
								break;
						}
				case Passive.DS_AA_Critical:
						{
								// A 20% chance hits again for the full myDamage and shows the
								// critical effect.
								if (rand >= 0 && rand < 2) {

										PogodakMetka (myDamage);
										DesperadoAAParticle ();
								}
								break;
						}
				case Passive.DS_A2_IMMOBILE:
						{
								// While immobilised, AutoAttack returns early; TurnOffImmobile
								// clears it after 5.5 seconds.
								immobilised = true;
								Invoke ("TurnOffImmobile", 5.5f);
								break;
						}
				case Passive.GY_UL_Move:

						{
								ChangeSinaPasiv ();
								break;
						}
				case Passive.GY_AA_CollDown:
						{
								if (rand >= 0 && rand < 1) {
										DecreaseCooldownGaya ();
								}
								break;
						}
				case Passive.SC_AA_DOT:
						{
								// The total is 30% of myDamage over three ticks: 60 gives 6 per
								// second, 18 in all.
								DamageOverTimeSC (myDamage / 100 * 30 / 3, 3);
								break;
						}

				}
		}

		[RPC]
		public void RemoteDespParticleHit (float damageFromAttacker)
		{
				// Applies the damage and shows the critical effect without rolling the 20% chance.
				PogodakMetka (damageFromAttacker);
				DesperadoAAParticle ();
		}

		public void DesperadoAAParticle ()
		{
				despPasivAA = Instantiate (PassiveCritical, base.transform.position, base.transform.rotation) as GameObject;
				despPasivAA.transform.parent = base.transform;
				Destroy (despPasivAA.gameObject, 2f);
		}

		[RPC]
		private void RemoteVikingRefleksija ()
		{
				PojavaVK_A2_SvetlosnaLopta ();
		}

		[RPC]
		public void RemoteDamageOverTime (float damageBurn, int timeBurn)
		{
				// damageBurn is divided by 3 before use, so each tick is a third of the value
				// sent.
				DamageOverTime (damageBurn / 3, timeBurn);
		}

		[RPC]
		public void RemoteSlowDown (float factorSlow, float timeSlow)
		{
				SlowDown (factorSlow, timeSlow);
		}

		public void DecreaseCooldownGaya ()
		{
				// Each active timer moves halfway toward its limit: ability1Timer 0.5 becomes 0.5
				// + (1.167 − 0.5) / 2 ≈ 0.83.
				if (ability1)
						ability1Timer += (1.167f - ability1Timer) / 2;
				if (ability2)
						ability2Timer += (1.667f - ability2Timer) / 2;
		}

		private void ChangeSinaPasiv ()
		{
				// Sina 1 always forces a right swipe and Sina 4 always a left one. Other values
				// choose either side with even odds, since Range(0, 4) > 2 holds half the time.
				if (Sina == 1)
						SetControl (InputCtrl.SwipeDirection.Right);
				else if (Sina == 4)
						SetControl (InputCtrl.SwipeDirection.Left);
				else if (UnityEngine.Random.Range (0f, 4f) > 2f)
						SetControl (InputCtrl.SwipeDirection.Right);
				else
						SetControl (InputCtrl.SwipeDirection.Left);
		}

		void OnDestroy ()
		{
				// In the multiplayer scene, destroying this player stores 2 under "vecPokrenuta",
				// resets the time scale to 1, saves the menu variables and loads scene 0.
				if (MainMenu.multiplayerScene) {
						PlayerPrefs.SetInt ("vecPokrenuta", 2);
						Time.timeScale = 1f;
						SmanjiBonuseNakonNivoa ();
						ucitavaScenu = true;
						MainMenu.SaveVariables ();
						Application.LoadLevel (0);
				}

		}

}
