/*
 * Spawns and times champion abilities for a PlayerCtrl. Ability and ultimate triggers mostly set
 * flags and animator bools, while the Pojava methods instantiate projectile and effect prefabs at
 * offsets from the player and destroy them after fixed delays. In multiplayer scenes, prefabs that
 * deal damage get this controller as owner (pc) and a damage value from CalculateAbility, with the
 * stat minus 8 as the first argument; in single-player these fields are left unset here. Timed
 * steps are chained with Invoke by method name, so those string names must match the method names
 * exactly. Speed changes store the old values in fields that the matching restore method later
 * reads back.
 */
using System;
using UnityEngine;

public partial class PlayerCtrl : MonoBehaviour
{
	/// <summary>
	/// Raises Locked on the four entries to at least 1, so an entry at 0 becomes 1. Calling it
	/// again changes nothing. The unlock message is placed in the shared middle-text fields for
	/// display.
	/// </summary>
	public void OtkljucajNaKrajuKampanjeKaraktere()
	{
		this.SredinaTxt = this.unlockCharactersTxt;
		this.prikaziSrednjuTxt = true;
		// The unlock uses fixed indices 1 and 4 in both the champion list and the vehicle list; one
		// already owned (2) stays owned.
		MainMenu.variables.champions[1].Locked = Mathf.Max(MainMenu.variables.champions[1].Locked, 1);
		MainMenu.variables.champions[4].Locked = Mathf.Max(MainMenu.variables.champions[4].Locked, 1);
		MainMenu.variables.vehicle[1].Locked = Mathf.Max(MainMenu.variables.vehicle[1].Locked, 1);
		MainMenu.variables.vehicle[4].Locked = Mathf.Max(MainMenu.variables.vehicle[4].Locked, 1);
	}

	/// <summary>
	/// Both counters stop at zero rather than going negative. The score booster counts down only in
	/// gameMode 1, so in any other mode its count carries over unchanged.
	/// </summary>
	public void SmanjiBonuseNakonNivoa()
	{
		if (MainMenu.bonusCoinBoosterInt > 0)
		{
			MainMenu.bonusCoinBoosterInt--;
		}
		if (MainMenu.bonusScoreBoosterInt > 0 && MainMenu.gameMode == 1)
		{
			MainMenu.bonusScoreBoosterInt--;
		}
	}

	/// <summary>
	/// Only sets the flag and changes no speed itself. The two restore methods have identical
	/// bodies.
	/// </summary>
	public void VratiPocetnoUbrzanje()
	{
		this.vratiLaganoSpeed = true;
	}

	public void VratiPocetnoUbrzanjeSpeedBoost()
	{
		this.vratiLaganoSpeed = true;
	}

	/// <summary>
	/// Must run before VratiDesperadoBrzinu or VratiDesperadoBrzinuMultiplayer, which restore speed
	/// and maxSpeed from the values saved here. Example: speed 12 is saved, doubled to 24, and
	/// later set back to 12. maxSpeed is saved but not raised.
	/// </summary>
	public void ZapratiZaLasom()
	{
		this.MainCamera.transform.GetComponent<Vignetting>().enabled = true;
		this.starDesperadoSpeed = this.speed;
		this.speed = this.speed * 2f;
		this.starMaxDesperadoSpeed = this.maxSpeed;
		this.lasoAkcija = true;
		this.odbrojavanjeLasa = true;
	}

	/// <summary>
	/// In single-player, the targeted object and the lassoed object are both sent UnistenjeMinjona,
	/// and the lasso object is destroyed. Multiplayer uses the separate method, which deals damage
	/// instead.
	/// </summary>
	public void VratiDesperadoBrzinu()
	{
		this.MainCamera.transform.GetComponent<Vignetting>().enabled = false;
		if (!MainMenu.multiplayerScene)
		{
			this.speed = this.starDesperadoSpeed;
			this.maxSpeed = this.starMaxDesperadoSpeed;
			// Target is checked for null, but uhvaceniLasomObjekt is messaged without a check, so
			// it must have been set before this runs.
			if (this.Target != null)
			{
				this.Target.SendMessage("UnistenjeMinjona");
			}
			UnityEngine.Object.Destroy(this.lasoObjekt);
			this.uhvaceniLasomObjekt.SendMessage("UnistenjeMinjona");
			this.lasoAkcija = false;
			this.unistenUhvacenLasom = false;
		}
		else
		{
			this.VratiDesperadoBrzinuMultiplayer();
		}
	}

	public void VratiDesperadoBrzinuMultiplayer()
	{
		this.MainCamera.transform.GetComponent<Vignetting>().enabled = false;
		this.speed = this.starDesperadoSpeed;
		this.maxSpeed = this.starMaxDesperadoSpeed;
		// The lassoed player takes lasso damage based on a2Damage. This is the same base
		// PojavaDS_AB2_Lasso gives its projectile.
		this.uhvaceniLasomObjekt.GetComponent<PlayerCtrl>().PogodakMetka(CalculateAbility(this.statsPower - 8, 0.15f, this.a2Damage, 1));
		UnityEngine.Object.Destroy(this.lasoObjekt);
		this.lasoAkcija = false;
		this.unistenUhvacenLasom = false;
	}

	private void IskljuciNeunistivostVikinga()
	{
		this.neunistivostVikinga = false;
	}

	/// <summary>
	/// Invoked by name 7 seconds after Desperado's ability 1 starts. It differs from
	/// IskljucidesperadoAB1Timer only by also setting ability1Cooldown.
	/// </summary>
	private void IskljucidesperadoAB1TimerCool()
	{
		this.ability1Cooldown = true;
		this.pritisnutoButtonATimer = 0f;
		this.pritisnutoButtonA = false;
		this.abilityTarget = false;
		this.desperadoAB1Timer = false;
		this.pokreniDesperadoAB1Pucanje = false;
		this.pokreniDesperadoAB1PucanjeTimer = 0f;
		this.rotateToTarget = false;
		this.vracaSeUPoziciju = true;
	}

	/// <summary>
	/// Clears Desperado's ability-1 targeting and shooting state without starting the cooldown, and
	/// sends the model back to its position.
	/// </summary>
	private void IskljucidesperadoAB1Timer()
	{
		this.pritisnutoButtonATimer = 0f;
		this.pritisnutoButtonA = false;
		this.abilityTarget = false;
		this.desperadoAB1Timer = false;
		this.pokreniDesperadoAB1Pucanje = false;
		this.pokreniDesperadoAB1PucanjeTimer = 0f;
		this.rotateToTarget = false;
		this.vracaSeUPoziciju = true;
	}

	/// <summary>
	/// For Viking this only arms targeting and starts the ultimate countdown; the jump itself runs
	/// in DetektovanUltimateVikinga, which clears the targeting flags set here. Every other
	/// character starts its ultimate at once.
	/// </summary>
	public void OdradiUltiNakonPritiska()
	{
		if (this.myCharacter == PlayerCtrl.character.Viking)
		{
			this.abilityTarget = true;
			// In campaignMode 4 the Viking targets at medium distance; in every other mode it
			// targets at short distance.
			if (this.campaignMode == 4)
			{
				this.abilityMediumDistance = true;
			}
			else
			{
				this.abilityShortDistance = true;
			}
			this.ultimateTouch = true;
			this.ukljucenUltimate = false;
			this.odbrojavajUlti = true;
		}
		else
		{
			// Ultimate sounds are indexed by the selected champion. A null entry simply plays
			// nothing.
			if (this.Snd_Ulti[this.statsSelectedChampion] != null)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.Snd_Ulti[this.statsSelectedChampion]);
			}
			// Gaia does not set ultimate or the ultimate animator bool. It only stops auto attack
			// and then enables its growth flag further below.
			if (this.myCharacter != PlayerCtrl.character.Gaia)
			{
				this.ultimate = true;
				this.stopAutoAttack = true;
				this.ukljucenUltimate = false;
				this.pritisnutResourcePowerCores = true;
				this.anim.SetBool(this.ultimateBool, true);
			}
			else
			{
				this.stopAutoAttack = true;
				this.pritisnutResourcePowerCores = true;
			}
			if (this.myCharacter == PlayerCtrl.character.Desperado)
			{
				this.ultimateDesperado = true;
			}
			if (this.myCharacter == PlayerCtrl.character.Roman)
			{
				this.RM_Ulti();
			}
			if (this.myCharacter == PlayerCtrl.character.DemonLord)
			{
				this.ultimateDeamonLord = true;
			}
			if (this.myCharacter == PlayerCtrl.character.Gaia)
			{
				this.GajaRasteAbility1 = true;
				this.GayaAbillity1 = false;
			}
			if (this.myCharacter == PlayerCtrl.character.MadScientist)
			{
				// Spawns the UltimateVikingNumbers prefab one unit to the right of the cart and
				// parents it to AnimatingPlayer so it moves with the player.
				this.UltimateScientistNumbersPojava = (UnityEngine.Object.Instantiate(this.UltimateVikingNumbers, new Vector3(this.cartModel.transform.position.x + 1f, this.cartModel.transform.position.y, this.cartModel.transform.position.z), base.transform.rotation) as GameObject);
				this.UltimateScientistNumbersPojava.transform.parent = this.AnimatingPlayer.transform;
				// Starts a two-step timer: OHM3G4 becomes true 2 seconds after this call and false
				// again at 3 seconds.
				base.Invoke("PostaviOHM3G4Posle2Sekunde", 2f);
			}
		}
	}

	private void PostaviOHM3G4Posle2Sekunde()
	{
		this.OHM3G4 = true;
		base.Invoke("PonistiOHM3G4PosleSekunde", 1f);
	}

	private void PonistiOHM3G4PosleSekunde()
	{
		this.OHM3G4 = false;
	}

	private void PostavljanjeHealtha()
	{
		// Health uses base 800 with the health stat offset by 8, the same pattern the damage
		// values use with the power stat.
		this.hp = CalculateAbility(this.statsHealth - 8, 0.15f, 800f, 1);
	}

	/// <summary>
	/// Resets ultimate energy to zero and saves the model's position and rotation components before
	/// the jump. It then re-parents the model to this transform and starts the ultimate animation.
	/// </summary>
	public void DetektovanUltimateVikinga()
	{
		this.abilityTarget = false;
		this.stopAutoAttack = true;
		this.ultimateTouch = false;
		this.ultimateEnergy = 0f;
		if (this.Snd_Ulti[this.statsSelectedChampion] != null)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.Snd_Ulti[this.statsSelectedChampion]);
		}
		this.ultimate = true;
		this.stopAutoAttack = true;
		this.ukljucenUltimate = false;
		this.zapamcenaRotacijaVikingaPreIskakanje.x = this.championModel.transform.rotation.x;
		this.zapamcenaRotacijaVikingaPreIskakanje.y = this.championModel.transform.rotation.y;
		this.zapamcenaRotacijaVikingaPreIskakanje.z = this.championModel.transform.rotation.z;
		this.zapamcenaPozicijaVikingaPreIskakanje = this.championModel.transform.position;
		this.vikingSkace = true;
		this.championModel.transform.parent = base.transform;
		this.anim.SetBool(this.ultimateBool, true);
	}

	/// <summary>
	/// pritisnutoButtonA chooses ability 1; otherwise the call is treated as ability 2.
	/// </summary>
	public void DetektovanTargetZaAbility()
	{
		if (this.pritisnutoButtonA)
		{
			if (this.Snd_AB_1[this.statsSelectedChampion] != null)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.Snd_AB_1[this.statsSelectedChampion]);
			}
			if (this.myCharacter == PlayerCtrl.character.Desperado)
			{
				// A repeat call while the 7-second timer flag is still set does not schedule a
				// second timer, so the cooldown comes 7 seconds after the first detection.
				if (!this.desperadoAB1Timer)
				{
					this.desperadoAB1Timer = true;
					base.Invoke("IskljucidesperadoAB1TimerCool", 7f);
				}
				// Shooting is armed with a timer of 1 only when it is not already running, so
				// repeated detections do not restart it.
				if (!this.pokreniDesperadoAB1Pucanje)
				{
					this.pokreniDesperadoAB1Pucanje = true;
					this.pokreniDesperadoAB1PucanjeTimer = 1f;
					this.stopAutoAttack = true;
					this.desperadoLokovanjeKrenulo = true;
				}
			}
			else
			{
				// For non-Desperado characters, the cooldown starts as soon as the ability fires,
				// and TrajanjeRotiranja runs while the model turns toward the target.
				this.abilityTarget = false;
				this.poslednjiAbility = 1;
				this.ability1 = true;
				this.ability1Cooldown = true;
				this.anim.SetBool(this.ability1Bool, true);
				this.rotateToTarget = true;
				base.StartCoroutine(this.TrajanjeRotiranja());
				this.predahAbilityAnimacija = true;
				this.stopAutoAttack = true;
			}
		}
		else
		{
			if (this.Snd_AB_2[this.statsSelectedChampion] != null)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.Snd_AB_2[this.statsSelectedChampion]);
			}
			// Gaia's ability 2 stays armed across several hits and sets ability2Cooldown only on
			// the fourth detection.
			if (this.myCharacter == PlayerCtrl.character.Gaia)
			{
				this.abilityTarget = true;
				this.anim.SetBool(this.ability2Bool, true);
				this.predahAbilityAnimacija1 = true;
				this.rotateToTarget = true;
				base.StartCoroutine(this.TrajanjeRotiranja());
				this.stopAutoAttack = true;
				this.poslednjiAbility = 2;
				this.ability2 = true;
				this.ultimateTouch = false;
				this.pritisnutoButtonB = true;
				this.abilityMediumDistance = true;
				this.abilityTarget = true;
				this.abilityLongDistance = true;
				// Example: the counter goes 1, 2 and 3 with no cooldown. The fourth call makes it
				// 4, which is greater than 3, so it resets to 0, starts the cooldown and hides
				// GayaTouchSine.
				this.abilityA2GayeUdarioPuta++;
				if (this.abilityA2GayeUdarioPuta > 3)
				{
					this.abilityA2GayeUdarioPuta = 0;
					this.ability2Cooldown = true;
					this.pritisnutoButtonBTimer = 0f;
					this.pritisnutoButtonB = false;
					this.abilityTarget = false;
					this.GayaTouchSine.SetActive(false);
					this.GajaRasteAbility1 = false;
				}
			}
			else
			{
				this.abilityTarget = false;
				this.poslednjiAbility = 2;
				this.ability2 = true;
				this.ability2Cooldown = true;
				this.anim.SetBool(this.ability2Bool, true);
				this.predahAbilityAnimacija1 = true;
				this.rotateToTarget = true;
				base.StartCoroutine(this.TrajanjeRotiranja());
				this.stopAutoAttack = true;
				// The Viking's ability 2 also spawns the light ball, which turns on shieldViking.
				if (this.myCharacter == PlayerCtrl.character.Viking)
				{
					this.PojavaVK_A2_SvetlosnaLopta();
				}
			}
		}
	}

	/// <summary>
	/// The slowdown applies only in gameMode 1, but the particle effect is shown in any mode unless
	/// the game is over or ending.
	/// </summary>
	private void SmanjenjeBrzine()
	{
		if (MainMenu.gameMode == 1)
		{
			// The reduction uses the stability stat with sign argument -1, and speed is then
			// clamped to at least 5. Example: speed 7 minus a reduction of 4 gives 3, which is
			// raised to 5.
			this.speed -= CalculateAbility(this.statsStability - 8, 0.2f, 5f, -1);
			if (this.speed < 5f)
			{
				this.speed = 5f;
			}
			this.smanjenjeBrzine3Sekunde = true;
			// After 3 seconds VratiBrzinu sets speed to a fixed 10, not to the speed the player
			// had before this call.
			base.Invoke("VratiBrzinu", 3f);
		}
		if (!this.gameOver && !this.gameOverKrece)
		{
			// The effect spawns 0.7 above and 1.5 behind the player, follows AnimatingPlayer, and
			// is removed after 3 seconds.
			GameObject speedBoostPartiklPojava = UnityEngine.Object.Instantiate(this.speedBoostPartikl, new Vector3(base.transform.position.x, base.transform.position.y + 0.7f, base.transform.position.z - 1.5f), base.transform.rotation) as GameObject;
			speedBoostPartiklPojava.transform.parent = this.AnimatingPlayer.transform;
			UnityEngine.Object.Destroy(speedBoostPartiklPojava, 3f);
		}
	}

	private void VratiBrzinu()
	{
		this.smanjenjeBrzine3Sekunde = false;
		this.speed = 10f;
	}

	/// <summary>
	/// Sets an absolute rotation, 180 degrees of yaw when okreniNazad is set and 0 otherwise, which
	/// overwrites any rotation the model had.
	/// </summary>
	private void RotirajPremaKameri()
	{
		if (this.okreniNazad)
		{
			this.championModel.transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
		}
		else
		{
			this.championModel.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
		}
	}

	/// <summary>
	/// Same body as KameraPozadiRotiraj but marked as a remote procedure call so it can be invoked
	/// over the network. If both methods change, they must stay identical.
	/// </summary>
	[RPC]
	public void RemoteKameraPozadiRotiraj()
	{
		// Each call toggles the view. The model turns 180 degrees and moves 0.5 back on z, and the
		// next call undoes both, so calls must come in pairs to return to the start.
		this.KameraPozadi = !this.KameraPozadi;
		this.pritisnutBackView = !this.pritisnutBackView;
		if (this.KameraPozadi)
		{
			this.championModel.transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
			this.championModel.transform.position = new Vector3(this.championModel.transform.position.x, this.championModel.transform.position.y, this.championModel.transform.position.z - 0.5f);
		}
		else
		{
			this.championModel.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			this.championModel.transform.position = new Vector3(this.championModel.transform.position.x, this.championModel.transform.position.y, this.championModel.transform.position.z + 0.5f);
		}
	}

	public void KameraPozadiRotiraj()
	{
		this.KameraPozadi = !this.KameraPozadi;
		this.pritisnutBackView = !this.pritisnutBackView;
		if (this.KameraPozadi)
		{
			this.championModel.transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
			this.championModel.transform.position = new Vector3(this.championModel.transform.position.x, this.championModel.transform.position.y, this.championModel.transform.position.z - 0.5f);
		}
		else
		{
			this.championModel.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			this.championModel.transform.position = new Vector3(this.championModel.transform.position.x, this.championModel.transform.position.y, this.championModel.transform.position.z + 0.5f);
		}
	}

	/// <summary>
	/// Left ultimate shot, fired from StoljpiPozicija1. The right shot below uses StoljpiPozicija,
	/// and each bullet is destroyed after 3 seconds.
	/// </summary>
	private void PojavaDS_UL_FrontBackShot()
	{
		base.GetComponent<AudioSource>().PlayOneShot(this.DesperadoShot);
		this.DS_UL_FrontBackShotPojava = (UnityEngine.Object.Instantiate(this.DS_UL_FrontBackShot, this.StoljpiPozicija1.position, base.transform.rotation) as GameObject);
		if (MainMenu.multiplayerScene)
		{
			this.DS_UL_FrontBackShotPojava.GetComponent<MetakDS_Ulti>().pc = this;
			// Ultimate shots take damage from ultiDamage through the same power-stat formula as
			// the other abilities.
			this.DS_UL_FrontBackShotPojava.GetComponent<MetakDS_Ulti>().damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.ultiDamage, 1);
		}
		UnityEngine.Object.Destroy(this.DS_UL_FrontBackShotPojava.gameObject, 3f);
	}

	private void PojavaDS_UL_FrontBackShotDesna()
	{
		base.GetComponent<AudioSource>().PlayOneShot(this.DesperadoShot);
		this.DS_UL_FrontBackShotPojavaDesna = (UnityEngine.Object.Instantiate(this.DS_UL_FrontBackShotDesna, this.StoljpiPozicija.position, base.transform.rotation) as GameObject);
		if (MainMenu.multiplayerScene)
		{
			this.DS_UL_FrontBackShotPojavaDesna.GetComponent<MetakDS_UltiDesna>().pc = this;
			this.DS_UL_FrontBackShotPojavaDesna.GetComponent<MetakDS_UltiDesna>().damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.ultiDamage, 1);
		}
		UnityEngine.Object.Destroy(this.DS_UL_FrontBackShotPojavaDesna.gameObject, 3f);
	}

	/// <summary>
	/// The muzzle sparks spawn 3 units above the gun point and last 0.6 seconds, while the bullet
	/// lasts 2. pucnjiGO is overwritten by each new shot.
	/// </summary>
	private void PojavaDS_AB1()
	{
		base.GetComponent<AudioSource>().PlayOneShot(this.DesperadoShot);
		this.DS_AB1Pojava = (UnityEngine.Object.Instantiate(this.DS_AB1_IskrePistolja, new Vector3(this.StoljpiPozicija.transform.position.x, this.StoljpiPozicija.transform.position.y + 3f, this.StoljpiPozicija.transform.position.z), base.transform.rotation) as GameObject);
		this.pucnjiGO = (UnityEngine.Object.Instantiate(this.DS_AB1, this.StoljpiPozicija.position, base.transform.rotation) as GameObject);
		if (MainMenu.multiplayerScene)
		{
			this.pucnjiGO.GetComponent<Metak_DS_AutoAttack>().pc = this;
			this.pucnjiGO.GetComponent<Metak_DS_AutoAttack>().damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.a1Damage, 1);
		}
		UnityEngine.Object.Destroy(this.pucnjiGO, 2f);
		UnityEngine.Object.Destroy(this.DS_AB1Pojava.gameObject, 0.6f);
	}

	/// <summary>
	/// The lasso spawns half a unit right and up and one unit ahead of the player. Its damage base
	/// is a2Damage.
	/// </summary>
	private void PojavaDS_AB2_Lasso()
	{
		this.DS_AB2_LassoPojava = (UnityEngine.Object.Instantiate(this.DS_AB2_Lasso, new Vector3(base.transform.position.x + 0.5f, base.transform.position.y + 0.5f, base.transform.position.z + 1f), base.transform.rotation) as GameObject);
		if (MainMenu.multiplayerScene)
		{
			this.DS_AB2_LassoPojava.GetComponent<Metak_Desperado>().pc = this;
			this.DS_AB2_LassoPojava.GetComponent<Metak_Desperado>().damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.a2Damage, 1);
		}
		UnityEngine.Object.Destroy(this.DS_AB2_LassoPojava.gameObject, 3f);
	}

	/// <summary>
	/// Besides direct damage from a1Damage, the projectile carries a damage-over-time passive with
	/// base 30.
	/// </summary>
	private void PojavaDLAbility1()
	{
		this.DL_Ability1Pojava = (UnityEngine.Object.Instantiate(this.DL_Ability1, new Vector3(base.transform.position.x, base.transform.position.y + 1.5f, base.transform.position.z + 1f), base.transform.rotation) as GameObject);
		if (MainMenu.multiplayerScene)
		{
			this.DL_Ability1Pojava.GetComponent<Metak_AB1>().pc = this;
			this.DL_Ability1Pojava.GetComponent<Metak_AB1>().damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.a1Damage, 1);
			this.DL_Ability1Pojava.GetComponent<Metak_AB1>().damageForPassive = CalculateAbility(this.statsPower - 8, 0.15f, 30f, 1);
			this.DL_Ability1Pojava.GetComponent<Metak_AB1>().passive = Passive.DL_A1_DOT;
		}
		UnityEngine.Object.Destroy(this.DL_Ability1Pojava.gameObject, 3f);
	}

	private void PojavaDLAbility2()
	{
		this.DL_Ability2Pojava = (UnityEngine.Object.Instantiate(this.DL_Ability2, this.RukaDemonLorda.transform.position, base.transform.rotation) as GameObject);
		if (MainMenu.multiplayerScene)
		{
			this.DL_Ability2Pojava.GetComponent<Metak_AB1>().pc = this;
			// Ability 2 deals no direct damage. All its damage comes from the slowdown passive
			// with base 50.
			this.DL_Ability2Pojava.GetComponent<Metak_AB1>().damageForMp = 0f;
			this.DL_Ability2Pojava.GetComponent<Metak_AB1>().passive = Passive.DL_A2_DOT_SlowDown;
			this.DL_Ability2Pojava.GetComponent<Metak_AB1>().damageForPassive = CalculateAbility(this.statsPower - 8, 0.15f, 50f, 1);
		}
		UnityEngine.Object.Destroy(this.DL_Ability2Pojava.gameObject, 3f);
	}

	/// <summary>
	/// Spawns six pillars at random distances of 25 to 130 ahead. The field keeps only the last
	/// one, but each pillar has its own 6-second Destroy.
	/// </summary>
	private void PojavaDLUltimate()
	{
		for (int i = 0; i < 6; i++)
		{
			this.DL_UltimatePillarsPojava = (UnityEngine.Object.Instantiate(this.DL_UltimatePillars, new Vector3(base.transform.position.x, base.transform.position.y - 1.55f, base.transform.position.z + UnityEngine.Random.Range(25f, 130f)), base.transform.rotation) as GameObject);
			if (MainMenu.multiplayerScene)
			{
				this.DL_UltimatePillarsPojava.GetComponent<KretanjeDLPillara>().pc = this;
				this.DL_UltimatePillarsPojava.GetComponent<KretanjeDLPillara>().damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.ultiDamage, 1);
			}
			// Truncating a value in 0 to 4.9 gives 0 to 4. Values 1 to 4 move the pillar to one of
			// four fixed x positions; 0 leaves it at the player's x. Example: 3.6 becomes 3,
			// giving x 2.496704.
			float randValue = UnityEngine.Random.Range(0f, 4.9f);
			switch ((int)randValue)
			{
			case 1:
				this.DL_UltimatePillarsPojava.transform.position = new Vector3(-5.567297f, this.DL_UltimatePillarsPojava.transform.position.y, this.DL_UltimatePillarsPojava.transform.position.z);
				break;
			case 2:
				this.DL_UltimatePillarsPojava.transform.position = new Vector3(-1.535296f, this.DL_UltimatePillarsPojava.transform.position.y, this.DL_UltimatePillarsPojava.transform.position.z);
				break;
			case 3:
				this.DL_UltimatePillarsPojava.transform.position = new Vector3(2.496704f, this.DL_UltimatePillarsPojava.transform.position.y, this.DL_UltimatePillarsPojava.transform.position.z);
				break;
			case 4:
				this.DL_UltimatePillarsPojava.transform.position = new Vector3(6.528706f, this.DL_UltimatePillarsPojava.transform.position.y, this.DL_UltimatePillarsPojava.transform.position.z);
				break;
			}
			UnityEngine.Object.Destroy(this.DL_UltimatePillarsPojava.gameObject, 6f);
		}
	}

	/// <summary>
	/// Same as one iteration of PojavaDLUltimate, except the caller supplies the value that picks
	/// the x position. Any value whose integer part is not 1 to 4 keeps the player's x.
	/// </summary>
	private void PojavaDLUltimateUSini(float randValue)
	{
		this.DL_UltimatePillarsPojava = (UnityEngine.Object.Instantiate(this.DL_UltimatePillars, new Vector3(base.transform.position.x, base.transform.position.y - 1.55f, base.transform.position.z + UnityEngine.Random.Range(25f, 130f)), base.transform.rotation) as GameObject);
		if (MainMenu.multiplayerScene)
		{
			this.DL_UltimatePillarsPojava.GetComponent<KretanjeDLPillara>().pc = this;
			this.DL_UltimatePillarsPojava.GetComponent<KretanjeDLPillara>().damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.ultiDamage, 1);
		}
		switch ((int)randValue)
		{
		case 1:
			this.DL_UltimatePillarsPojava.transform.position = new Vector3(-5.567297f, this.DL_UltimatePillarsPojava.transform.position.y, this.DL_UltimatePillarsPojava.transform.position.z);
			break;
		case 2:
			this.DL_UltimatePillarsPojava.transform.position = new Vector3(-1.535296f, this.DL_UltimatePillarsPojava.transform.position.y, this.DL_UltimatePillarsPojava.transform.position.z);
			break;
		case 3:
			this.DL_UltimatePillarsPojava.transform.position = new Vector3(2.496704f, this.DL_UltimatePillarsPojava.transform.position.y, this.DL_UltimatePillarsPojava.transform.position.z);
			break;
		case 4:
			this.DL_UltimatePillarsPojava.transform.position = new Vector3(6.528706f, this.DL_UltimatePillarsPojava.transform.position.y, this.DL_UltimatePillarsPojava.transform.position.z);
			break;
		}
		UnityEngine.Object.Destroy(this.DL_UltimatePillarsPojava.gameObject, 6f);
	}

	private void PojavaVK_AA()
	{
		this.VK_AAPojava = (UnityEngine.Object.Instantiate(this.VK_AA, new Vector3(base.transform.position.x, base.transform.position.y + 2f, base.transform.position.z + 1f), base.transform.rotation) as GameObject);
		float damageForMp;
		// The power-up doubles the auto-attack value. It is computed in every mode but passed to
		// the projectile only in multiplayer.
		if (this.puDamageIncrease)
		{
			damageForMp = 2f * CalculateAbility(this.statsPower - 8, 0.15f, this.aaSmanjenjeEnergije, 1);
		}
		else
		{
			damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.aaSmanjenjeEnergije, 1);
		}
		if (MainMenu.multiplayerScene)
		{
			this.VK_AAPojava.GetComponent<MetakAA_BezPauze>().pc = this;
			this.VK_AAPojava.GetComponent<MetakAA_BezPauze>().damageForMp = damageForMp;
		}
		UnityEngine.Object.Destroy(this.VK_AAPojava.gameObject, 3f);
	}

	/// <summary>
	/// Visual effect only: it gets no owner or damage and is destroyed after 1 second.
	/// </summary>
	private void PojavaVK_A1_LedeneIskre()
	{
		this.VK_A1_LedeneIskrePojava = (UnityEngine.Object.Instantiate(this.VK_A1_LedeneIskre, new Vector3(base.transform.position.x - 1f, base.transform.position.y + 3.4f, base.transform.position.z + 1f), base.transform.rotation) as GameObject);
		UnityEngine.Object.Destroy(this.VK_A1_LedeneIskrePojava.gameObject, 1f);
	}

	/// <summary>
	/// Besides the 3-second effect that follows AnimatingPlayer, it turns the Viking shield on and
	/// resets vikingPasivAA to 0.
	/// </summary>
	private void PojavaVK_A2_SvetlosnaLopta()
	{
		this.VK_A2_SvetlosnaLoptaPojava = (UnityEngine.Object.Instantiate(this.VK_A2_SvetlosnaLopta, new Vector3(base.transform.position.x, base.transform.position.y + 2f, base.transform.position.z + 1f), base.transform.rotation) as GameObject);
		this.VK_A2_SvetlosnaLoptaPojava.transform.parent = this.AnimatingPlayer.transform;
		UnityEngine.Object.Destroy(this.VK_A2_SvetlosnaLoptaPojava.gameObject, 3f);
		this.shieldViking = true;
		this.vikingPasivAA = 0.0;
	}

	/// <summary>
	/// Throwing the axe also resets vikingPasivAA, just as the light ball does. In multiplayer the
	/// axe carries the VK_A1_SlowDown passive.
	/// </summary>
	private void PojavaVK_AB1_ThrowAxe()
	{
		this.VK_AB1_ThrowAxePojava = (UnityEngine.Object.Instantiate(this.VK_AB1_ThrowAxe, new Vector3(base.transform.position.x - 1f, base.transform.position.y + 3f, base.transform.position.z + 1f), base.transform.rotation) as GameObject);
		if (MainMenu.multiplayerScene)
		{
			this.VK_AB1_ThrowAxePojava.GetComponent<Metak_AB1>().pc = this;
			this.VK_AB1_ThrowAxePojava.GetComponent<Metak_AB1>().damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.a1Damage, 1);
			this.VK_AB1_ThrowAxePojava.GetComponent<Metak_AB1>().passive = Passive.VK_A1_SlowDown;
		}
		this.vikingPasivAA = 0.0;
		UnityEngine.Object.Destroy(this.VK_AB1_ThrowAxePojava.gameObject, 3f);
	}

	/// <summary>
	/// The Roman ultimate bullet takes its damage base from a2Damage, not ultiDamage.
	/// </summary>
	private void PojavaRM_UL_Metak()
	{
		this.RM_UL_MetakPojava = (UnityEngine.Object.Instantiate(this.RM_UL_Metak, new Vector3(base.transform.position.x, base.transform.position.y + 3f, base.transform.position.z + 1f), base.transform.rotation) as GameObject);
		if (MainMenu.multiplayerScene)
		{
			this.RM_UL_MetakPojava.GetComponent<MetakUltimate>().pc = this;
			this.RM_UL_MetakPojava.GetComponent<MetakUltimate>().damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.a2Damage, 1);
		}
		UnityEngine.Object.Destroy(this.RM_UL_MetakPojava.gameObject, 3f);
	}

	/// <summary>
	/// The empty bullet is visual only; it gets no owner or damage in any mode.
	/// </summary>
	private void PojavaRM_UL_PrazanMetak()
	{
		this.RM_UL_PrazanMetakPojava = (UnityEngine.Object.Instantiate(this.RM_UL_PrazanMetak, new Vector3(base.transform.position.x, base.transform.position.y + 3f, base.transform.position.z + 1f), base.transform.rotation) as GameObject);
		UnityEngine.Object.Destroy(this.RM_UL_PrazanMetakPojava.gameObject, 3f);
	}

	private void PojavaRM_AA_ThrowSpear()
	{
		this.RM_AA_ThrowSpearPojava = (UnityEngine.Object.Instantiate(this.RM_AA_ThrowSpear, new Vector3(base.transform.position.x - 1f, base.transform.position.y + 3f, base.transform.position.z + 1f), base.transform.rotation) as GameObject);
		UnityEngine.Object.Destroy(this.RM_AA_ThrowSpearPojava.gameObject, 3f);
	}

	/// <summary>
	/// Unlike most effects, this dust is parented to this transform rather than AnimatingPlayer. It
	/// also shows the speed-boost particle.
	/// </summary>
	private void PojavaRM_UL_ZlatnaPrasina()
	{
		this.RM_UL_ZlatnaPrasinaPojava = (UnityEngine.Object.Instantiate(this.RM_UL_ZlatnaPrasina, new Vector3(base.transform.position.x, base.transform.position.y + 0.7f, base.transform.position.z), base.transform.rotation) as GameObject);
		this.RM_UL_ZlatnaPrasinaPojava.transform.parent = base.transform;
		UnityEngine.Object.Destroy(this.RM_UL_ZlatnaPrasinaPojava.gameObject, 3f);
		this.PokaziSpeedBoostParticle();
	}

	/// <summary>
	/// The thrown spear carries the RO_A1_SlowDown passive along with a1Damage-based damage in
	/// multiplayer.
	/// </summary>
	private void PojavaRM_A1_ThrowSpear()
	{
		this.RM_A1_ThrowSpearPojava = (UnityEngine.Object.Instantiate(this.RM_A1_ThrowSpear, new Vector3(base.transform.position.x, base.transform.position.y + 3f, base.transform.position.z + 1f), base.transform.rotation) as GameObject);
		if (MainMenu.multiplayerScene)
		{
			this.RM_A1_ThrowSpearPojava.GetComponent<Metak_AB1>().pc = this;
			this.RM_A1_ThrowSpearPojava.GetComponent<Metak_AB1>().damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.a1Damage, 1);
			this.RM_A1_ThrowSpearPojava.GetComponent<Metak_AB1>().passive = Passive.RO_A1_SlowDown;
		}
		UnityEngine.Object.Destroy(this.RM_A1_ThrowSpearPojava.gameObject, 3f);
	}

	private void PojavaIskriKadaSkoci()
	{
		// The spark prefab is picked by the selected vehicle index, so IskreKadaSkoci needs an
		// entry for every vehicle index that can be selected.
		this.PojavaIskriVar = (UnityEngine.Object.Instantiate(this.IskreKadaSkoci[this.statsSelectedVehicle], new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z - 1.5f), base.transform.rotation) as Transform);
	}

	private void PojavaIskri()
	{
		// Generic sparks 1 unit up and 1.5 behind the player, removed after 1 second.
		this.PojavaIskriVar = (UnityEngine.Object.Instantiate(this.IskrePrefab, new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z - 1.5f), base.transform.rotation) as Transform);
		UnityEngine.Object.Destroy(this.PojavaIskriVar.gameObject, 1f);
	}

	private void PojavaIskriOdPistolja()
	{
		this.PojavaIskriVar = (UnityEngine.Object.Instantiate(this.DesperadoPucanjPistolja, this.StoljpiPozicija.position, base.transform.rotation) as Transform);
		// The auto-attack bullet gets no owner or damage here, even in multiplayer.
		if (this.autoAttack)
		{
			this.pucnjiGO = (UnityEngine.Object.Instantiate(this.DS_AutoAttackBullet, this.StoljpiPozicija.position, base.transform.rotation) as GameObject);
		}
		// If autoAttack and ability1 are both set, two bullets spawn and pucnjiGO keeps the
		// ability bullet. Only that bullet gets multiplayer damage.
		if (this.ability1)
		{
			this.pucnjiGO = (UnityEngine.Object.Instantiate(this.DS_AB1, this.StoljpiPozicija.position, base.transform.rotation) as GameObject);
			if (MainMenu.multiplayerScene)
			{
				this.pucnjiGO.GetComponent<Metak_DS_AutoAttack>().pc = this;
				this.pucnjiGO.GetComponent<Metak_DS_AutoAttack>().damageForMp = CalculateAbility(this.statsPower - 8, 0.15f, this.a1Damage, 1);
			}
		}
	}
}
