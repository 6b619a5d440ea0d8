/*
 * Runs one level of a forward-moving run for the PlayerCtrl on the same GameObject. Start reads
 * the static MainMenu.gameMode and MainMenu.level to choose a campaign mode, a survival time and
 * which kinds of spawn are active. Update then checks each frame for the finish condition of that
 * mode and spawns objects ahead of the player. Finishes award campaign stars by raising
 * MainMenu.StarsInCampaign[level], and set nePrikazujZvezdice when the earned count is not above
 * the stored one. Spawning is driven by per-frame timers that raise flags, which the next Update
 * consumes by picking one of four fixed x coordinates 120 units ahead and pulling pooled objects
 * or instantiating prefabs once raycast tests pass. Start must run before Update, because pc is
 * only assigned there.
 */
using UnityEngine;

public class MissionControl : MonoBehaviour {

	public GameObject[] avatari;
	public GameObject bananaPrefab;

	/// <summary>
	/// Holds the most recent power-up or power core instance created by Update; each new spawn
	/// overwrites the reference.
	/// </summary>
	public GameObject pojavaPowerUp;
	/// <summary>
	/// Power-up prefab picked by the last request that reached the selection step. It is a field,
	/// so a request where no mode branch assigns a new pick reuses whatever the previous request
	/// left here.
	/// </summary>
	private GameObject izabraniPowerUp;

	/// <summary>
	/// Set once a race or boss finish has been processed. Stars and pc.MakeFinish then run only
	/// once, even though the finish camera animation is replayed every frame the condition holds.
	/// </summary>
	public bool izracunatFinish;
	/// <summary>
	/// Raised when the stars earned in this run do not exceed the stored record for the level;
	/// Start clears it.
	/// </summary>
	public bool nePrikazujZvezdice;

	/// <summary>
	/// Cached in Start from this GameObject; nearly every decision reads or writes PlayerCtrl state
	/// through it, without a null check.
	/// </summary>
	private PlayerCtrl pc;

	/// <summary>
	/// Seconds since the last minion spawn attempt, compared against timePojavaMinjona, which
	/// Update sets to 12 with a boss and 2 otherwise.
	/// </summary>
	private float timerMinion;
	private float timePojavaMinjona;
	/// <summary>
	/// Coin timer; passing 3 seconds raises PraviCoin.
	/// </summary>
	private float PojavaCoinaTimer;
	private float PojavaBananTimer;

	/// <summary>
	/// Timer and interval pairs: each timer counts up by Time.deltaTime, and on passing its
	/// interval it resets to 0, raises its flag and draws a new interval.
	/// </summary>
	private float PraviBananuTimer;
	private float PraviAvataraTimer;
	private bool PraviMaglu;
	private bool PraviMagluDole;
	private float PraviMagluTimer;
	/// <summary>
	/// NovaMaglaTimer and NovaMaglaDoleTimer start at 0, so both fog flags are raised in the first
	/// frame with a positive deltaTime.
	/// </summary>
	private float NovaMaglaTimer;
	private float PraviMagluDoleTimer;
	private float NovaMaglaDoleTimer;
	/// <summary>
	/// Starting intervals before the first redraw. Bananas then use integer Random.Range(1,8),
	/// giving 1 to 7 seconds, and avatars use Random.Range(10,30), giving 10 to 29.
	/// </summary>
	private float PraviBananuRazmak = 3f;
	private float PraviAvataraRazmak = 3f;

	/// <summary>
	/// Set in Start only for levels 4, 8, 12, 16 and 19; every other level leaves it 0. The race
	/// finish checks in Update compare pc.minionsCrashed to their own literal counts.
	/// </summary>
	public int numberOfMinionsTBK = 0;

	/// <summary>
	/// Counted down in Update for campaign modes 1 and 2; mode 2 levels finish once it drops below
	/// 3.
	/// </summary>
	public float survivalTime;
	public bool bossInScene;
	public bool minionInScene;
	public bool coinInScene;
	/// <summary>
	/// Switched on only in game mode 3, with its timer reset to 0 in Start.
	/// </summary>
	public bool freeWithObstaclesTajmer;
	private float freeWithObstaclesTajmerTimer = 0f;

	/// <summary>
	/// Spawn flags raised by the timers near the end of Update and cleared by the spawn blocks
	/// earlier in the next Update.
	/// </summary>
	private bool PraviCoin;
	private bool PraviBananu;
	private bool PraviAvatara;

	/// <summary>
	/// sina is 1 to 4 and selects the x coordinate; randomSina is the 0 to 3 draw it is mapped
	/// from.
	/// </summary>
	private int sina;
	private int randomSina;
	
	
	/// <summary>
	/// Update uses pc without a check, so a PlayerCtrl must be on this GameObject before this runs.
	/// </summary>
	void Start () {
		
		izracunatFinish = false;
		nePrikazujZvezdice = false;
		pc = transform.GetComponent<PlayerCtrl>();

		if (MainMenu.gameMode == 1) {

			// These five levels are also exactly the campaignMode 3 levels in the switch below.
			if(MainMenu.level == 4) numberOfMinionsTBK = 10;
			if(MainMenu.level == 8) numberOfMinionsTBK = 15;
			if(MainMenu.level == 12) numberOfMinionsTBK = 20;
			if(MainMenu.level == 16) numberOfMinionsTBK = 25;
			if(MainMenu.level == 19) numberOfMinionsTBK = 30;

			// A level outside 1 to 20 leaves pc.campaignMode and survivalTime unchanged.
			switch(MainMenu.level) {

			case 1:
				pc.campaignMode = 0;	//0 - tutorijal, 1 - move and survive, 2 - SQUALS!, 3 - race against bots, 4 - battle against boss
				MainMenu.tutorial = true;
				break;

			case 2:
				pc.campaignMode = 1;
				survivalTime = 60f;
				break;
			
			case 3:
				pc.campaignMode = 2;
				survivalTime = 50f;
				break;

			case 4:
				pc.campaignMode = 3;
				break;

			case 5:
				pc.campaignMode = 4;
				break;

			case 6:
				pc.campaignMode = 1;
				survivalTime = 55f;
				break;
			
			case 7:
				pc.campaignMode = 2;
				survivalTime = 50f;
				break;

			case 8:
				pc.campaignMode = 3;
				break;

			case 9:
				pc.campaignMode = 1;
				survivalTime = 60f;
				break;

			case 10:
				pc.campaignMode = 4;
				break;			

			case 11:
				pc.campaignMode = 2;
				survivalTime = 50f;
				break;

			case 12:
				pc.campaignMode = 3;
				break;

			case 13:
				pc.campaignMode = 1;
				survivalTime = 60f;
				break;
			
			case 14:
				pc.campaignMode = 2;
				survivalTime = 50f;
				break;

			case 15:
				pc.campaignMode = 4;
				break;

			case 16:
				pc.campaignMode = 3;
				break;

			case 17:
				survivalTime = 60f;
				pc.campaignMode = 1;
				break;
			
			case 18:
				pc.campaignMode = 2;
				survivalTime = 60f;
				break;

			case 19:
				pc.campaignMode = 3;
				break;

			case 20:
				pc.campaignMode = 4;
				break;
			}

			// Mode 0, the tutorial, matches none of these blocks, so the three scene flags keep
			// their default of false.
			if(pc.campaignMode == 1) {
				bossInScene = false;
				minionInScene = false;
				coinInScene = false;
			}
			if(pc.campaignMode == 2) {
				bossInScene = false;
				minionInScene = true;
				coinInScene = false;
			}
			if(pc.campaignMode == 3) {
				bossInScene = false;
				minionInScene = true;
				coinInScene = false;
			}
			if(pc.campaignMode == 4) {
				bossInScene = true;
				minionInScene = true;
				coinInScene = false;
			}

			// Minion damage grows by 14 percent per level. Level 2 gives 35 × 1.2996 ≈ 45.5, and
			// level 10 gives 35 × 3.707 ≈ 129.7.
			pc.minjonDamageBase = 35 * System.Math.Pow(1.14f, MainMenu.level);
		}
		
		// Game mode 2 has no campaign finish: minions and coins spawn, and there is no boss.
		if (MainMenu.gameMode == 2) {
			bossInScene = false;
			minionInScene = true;
			coinInScene = true;
			pc.campaignMode = 0;
		}

		// Game mode 3 spawns coins but no minions.
		if (MainMenu.gameMode == 3) {
			bossInScene = false;
			pc.campaignMode = 0;
			minionInScene = false;
			coinInScene = true;
			freeWithObstaclesTajmer = true;
			freeWithObstaclesTajmerTimer = 0f;
		}
	}

	/// <summary>
	/// Rejects a point when the collider straight below it, or 15 units ahead of it, is named
	/// "Prazno". It also rejects a point when a forward ray, starting 3 up and 7 back, meets a
	/// "stop" or "jump" collider within 42 units, which covers 7 behind to 35 ahead. A point where
	/// no ray hits anything passes.
	/// </summary>
	public bool TestMinionSpawnPosition(Vector3 position) {
		RaycastHit rh;
		
		if(Physics.Raycast(position + Vector3.up, -Vector3.up, out rh, 155f)) {
			if(rh.collider.gameObject.name == "Prazno") {
				return false;
			}
		}
		if(Physics.Raycast(position + Vector3.up + 15f*Vector3.forward, -Vector3.up, out rh, 155f)) {
			if(rh.collider.gameObject.name == "Prazno") {
				return false;
			}
		}
		if(Physics.Raycast(position + Vector3.up * 3f + Vector3.back * 7f, Vector3.forward, out rh, 42f)) {
			if(rh.collider.gameObject.name == "stop" || rh.collider.gameObject.name == "jump") {
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Same forward ray as the third test in TestMinionSpawnPosition, but only a "stop" collider
	/// rejects the point; "jump" is allowed.
	/// </summary>
	public bool TestStopAround(Vector3 position) {	//test jel stop oko coina
		RaycastHit rh;
		if(Physics.Raycast(position + Vector3.up * 3f + Vector3.back * 7f, Vector3.forward, out rh, 42f)) {
			if(rh.collider.gameObject.name == "stop") {
				return false;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Stars for race level 4 from pc.vreme: under 20 gives 3, 21 to 25 gives 2, and 26 to 30 gives
	/// 1. A stored record is only ever raised; if it is already at or above the earned count,
	/// nePrikazujZvezdice is set instead. Example: vreme 23 with a stored 1 writes 2, while with a
	/// stored 3 it only sets the flag.
	/// </summary>
	private void PostaviZvezdiceNakonRaceAgainstBots4() {
		if (pc.vreme < 20f) {
			if (MainMenu.StarsInCampaign [MainMenu.level] == 3)
				nePrikazujZvezdice = true;
			if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
				MainMenu.StarsInCampaign [MainMenu.level] = 3;
			} else
				nePrikazujZvezdice = true;
		}
		if (pc.vreme >= 21 && pc.vreme <= 25) {
			if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
				MainMenu.StarsInCampaign [MainMenu.level] = 2;
			} else
				nePrikazujZvezdice = true;
		}
		if (pc.vreme >= 26 && pc.vreme <= 30) {
			if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
				MainMenu.StarsInCampaign [MainMenu.level] = 1;
			} else
				nePrikazujZvezdice = true;
		}
		// The recorded time is truncated, so 23.9 seconds is stored as 23.
		pc.statistikaVreme = (int)pc.vreme;
	}
	
	/// <summary>
	/// Same scheme as level 4, with the bands under 30, 31 to 35 and 36 to 45.
	/// </summary>
	private void PostaviZvezdiceNakonRaceAgainstBots8() {
		if (pc.vreme < 30f) {
			if (MainMenu.StarsInCampaign [MainMenu.level] == 3)
				nePrikazujZvezdice = true;
			if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
				MainMenu.StarsInCampaign [MainMenu.level] = 3;
			} else
				nePrikazujZvezdice = true;
		}
		if (pc.vreme >= 31 && pc.vreme <= 35) {
			if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
				MainMenu.StarsInCampaign [MainMenu.level] = 2;
			} else
				nePrikazujZvezdice = true;
		}
		if (pc.vreme >= 36 && pc.vreme <= 45) {
			if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
				MainMenu.StarsInCampaign [MainMenu.level] = 1;
			} else
				nePrikazujZvezdice = true;
		}
		pc.statistikaVreme = (int)pc.vreme;
	}
	
	/// <summary>
	/// Same scheme, with the bands under 40, 41 to 50 and 51 to 60.
	/// </summary>
	private void PostaviZvezdiceNakonRaceAgainstBots12() {
		if (pc.vreme < 40f) {
			if (MainMenu.StarsInCampaign [MainMenu.level] == 3)
				nePrikazujZvezdice = true;
			if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
				MainMenu.StarsInCampaign [MainMenu.level] = 3;
			} else
				nePrikazujZvezdice = true;
		}
		if (pc.vreme >= 41 && pc.vreme <= 50) {
			if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
				MainMenu.StarsInCampaign [MainMenu.level] = 2;
			} else
				nePrikazujZvezdice = true;
		}
		if (pc.vreme >= 51 && pc.vreme <= 60) {
			if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
				MainMenu.StarsInCampaign [MainMenu.level] = 1;
			} else
				nePrikazujZvezdice = true;
		}
		pc.statistikaVreme = (int)pc.vreme;
	}
	
	/// <summary>
	/// Same scheme, with the bands under 55, 56 to 60 and 61 to 70.
	/// </summary>
	private void PostaviZvezdiceNakonRaceAgainstBots16() {
		if (pc.vreme < 55f) {
			if (MainMenu.StarsInCampaign [MainMenu.level] == 3)
				nePrikazujZvezdice = true;
			if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
				MainMenu.StarsInCampaign [MainMenu.level] = 3;
			} else
				nePrikazujZvezdice = true;
		}
		if (pc.vreme >= 56 && pc.vreme <= 60) {
			if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
				MainMenu.StarsInCampaign [MainMenu.level] = 2;
			} else
				nePrikazujZvezdice = true;
		}
		if (pc.vreme >= 61 && pc.vreme <= 70) {
			if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
				MainMenu.StarsInCampaign [MainMenu.level] = 1;
			} else
				nePrikazujZvezdice = true;
		}
		pc.statistikaVreme = (int)pc.vreme;
	}
	
	/// <summary>
	/// Same scheme, with the bands under 60, 61 to 70 and 71 to 80.
	/// </summary>
	private void PostaviZvezdiceNakonRaceAgainstBots19() {
		if (pc.vreme < 60) {
			if (MainMenu.StarsInCampaign [MainMenu.level] == 3)
				nePrikazujZvezdice = true;
			if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
				MainMenu.StarsInCampaign [MainMenu.level] = 3;
			} else
				nePrikazujZvezdice = true;
		}
		if (pc.vreme >= 61 && pc.vreme <= 70) {
			if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
				MainMenu.StarsInCampaign [MainMenu.level] = 2;
			} else
				nePrikazujZvezdice = true;
		}
		if (pc.vreme >= 71 && pc.vreme <= 80) {
			if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
				MainMenu.StarsInCampaign [MainMenu.level] = 1;
			} else
				nePrikazujZvezdice = true;
		}
		pc.statistikaVreme = (int)pc.vreme;
	}
	
	
	/// <summary>
	/// Runs in stages: campaign finish checks and endless-mode overrides first, then spawning for
	/// any raised flags, then the timers that raise flags for the next frame, and last the minion
	/// spawn attempt.
	/// </summary>
	void Update () {
		
		if(MainMenu.gameMode == 1) {
			
			
			if(pc.campaignMode == 1) {
				// The countdown runs only once pc.odbrojavanjeStart reaches 8. It keeps running
				// unless gameOver and gameOverKrece are both set while the pre-finish timer is at
				// most 2.5.
				if((!pc.gameOver || !pc.gameOverKrece || pc.sacekajPreFinishMenijaTimer > 2.5f) && pc.odbrojavanjeStart >= 8f) {
					survivalTime -= Time.deltaTime;
				}
			
			
				switch(MainMenu.level) {

				case 2:
					// Level 2 finishes once distance passes 465 and reports a fixed 500 metres.
					// The postaviFinish and postavljenFinish checks make the block run once.
					if(pc.brojPredjenihMetara > 465f && !pc.postaviFinish && !pc.postavljenFinish) {
						
						pc.statistikaMetri = 500;
						pc.postaviFinish = true;
						if (pc.vreme < 39f) {
							if (MainMenu.StarsInCampaign [MainMenu.level] == 3)
								nePrikazujZvezdice = true;
							if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
								MainMenu.StarsInCampaign [MainMenu.level] = 3;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.vreme >= 40 && pc.vreme <= 44) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
								MainMenu.StarsInCampaign [MainMenu.level] = 2;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.vreme >= 45 && pc.vreme <= 50) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
								MainMenu.StarsInCampaign [MainMenu.level] = 1;
							} else
								nePrikazujZvezdice = true;
						}
						pc.statistikaVreme = (int)pc.vreme;
					}
					
					// If no finish has happened by 45 seconds of pc.vreme, the run is sent to game
					// over through pc.gameOverKrece.
					if(pc.vreme > 45f && !pc.postaviFinish) {
						pc.gameOverKrece = true;
					}
					break;

				// Levels 6, 9, 13 and 17 follow the level 2 pattern, each with its own distance,
				// star bands and time limit.
				case 6:
					if(pc.brojPredjenihMetara > 715f && !pc.postaviFinish && !pc.postavljenFinish) {
						
						pc.statistikaMetri = 750;
						pc.postaviFinish = true;
						if (pc.vreme < 35f) {
							if (MainMenu.StarsInCampaign [MainMenu.level] == 3)
								nePrikazujZvezdice = true;
							if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
								MainMenu.StarsInCampaign [MainMenu.level] = 3;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.vreme >= 36 && pc.vreme <= 40) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
								MainMenu.StarsInCampaign [MainMenu.level] = 2;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.vreme >= 41 && pc.vreme <= 45) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
								MainMenu.StarsInCampaign [MainMenu.level] = 1;
							} else
								nePrikazujZvezdice = true;
						}
						pc.statistikaVreme = (int)pc.vreme;
					}
					
					if(pc.vreme > 45f && !pc.postaviFinish) {
						pc.gameOverKrece = true;
					}
					break;
				
				case 9:
					if(pc.brojPredjenihMetara > 965f && !pc.postaviFinish && !pc.postavljenFinish) {
						
						pc.statistikaMetri = 1000;
						pc.postaviFinish = true;
						if (pc.vreme < 36f) {
							if (MainMenu.StarsInCampaign [MainMenu.level] == 3)
								nePrikazujZvezdice = true;
							if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
								MainMenu.StarsInCampaign [MainMenu.level] = 3;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.vreme >= 36 && pc.vreme <= 40) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
								MainMenu.StarsInCampaign [MainMenu.level] = 2;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.vreme >= 41 && pc.vreme <= 45) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
								MainMenu.StarsInCampaign [MainMenu.level] = 1;
							} else
								nePrikazujZvezdice = true;
						}
						pc.statistikaVreme = (int)pc.vreme;
					}
					
					if(pc.vreme > 45f && !pc.postaviFinish) {
						pc.gameOverKrece = true;
					}
					break;
				
				case 13:
					// Level 13 allows 50 seconds before game over, rather than 45.
					if(pc.brojPredjenihMetara > 1465f && !pc.postaviFinish && !pc.postavljenFinish) {
						
						pc.statistikaMetri = 1500;
						pc.postaviFinish = true;
						if (pc.vreme < 41f) {
							if (MainMenu.StarsInCampaign [MainMenu.level] == 3)
								nePrikazujZvezdice = true;
							if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
								MainMenu.StarsInCampaign [MainMenu.level] = 3;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.vreme >= 41 && pc.vreme <= 45) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
								MainMenu.StarsInCampaign [MainMenu.level] = 2;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.vreme >= 46 && pc.vreme <= 50) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
								MainMenu.StarsInCampaign [MainMenu.level] = 1;
							} else
								nePrikazujZvezdice = true;
						}
						pc.statistikaVreme = (int)pc.vreme;
					}
					
					if(pc.vreme > 50f && !pc.postaviFinish) {
						pc.gameOverKrece = true;
					}
					break;

				case 17:
					if(pc.brojPredjenihMetara > 1715f && !pc.postaviFinish && !pc.postavljenFinish) {
						
						pc.statistikaMetri = 1750;
						pc.postaviFinish = true;
						if (pc.vreme < 44f) {
							if (MainMenu.StarsInCampaign [MainMenu.level] == 3)
								nePrikazujZvezdice = true;
							if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
								MainMenu.StarsInCampaign [MainMenu.level] = 3;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.vreme >= 45 && pc.vreme <= 50) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
								MainMenu.StarsInCampaign [MainMenu.level] = 2;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.vreme >= 51 && pc.vreme <= 55) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
								MainMenu.StarsInCampaign [MainMenu.level] = 1;
							} else
								nePrikazujZvezdice = true;
						}
						pc.statistikaVreme = (int)pc.vreme;
					}
					
					// Level 17's game-over limit is 60 seconds, while its one-star band ends at
					// 55.
					if(pc.vreme > 60f && !pc.postaviFinish) {
						pc.gameOverKrece = true;
					}
					break;
				}
			}
		
			// Mode 2 uses the same countdown condition as mode 1.
			if (pc.campaignMode == 2 && (!pc.gameOver || !pc.gameOverKrece || pc.sacekajPreFinishMenijaTimer > 2.5f) && pc.odbrojavanjeStart >= 8) {
				survivalTime -= Time.deltaTime;
			}
		
			if(pc.campaignMode == 2) {

				switch(MainMenu.level) {

				case 3:
					// A mode 2 level ends when under 3 seconds remain, and stars depend on minions
					// crashed: here under 6 gives 1, 6 to 10 gives 2, and 11 or more gives 3.
					// Stars are raised only, as in the race methods.
					if(survivalTime < 3f && !pc.postaviFinish && !pc.postavljenFinish) {
						pc.postaviFinish = true;
						
						if (pc.minionsCrashed < 6) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
								MainMenu.StarsInCampaign [MainMenu.level] = 1;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.minionsCrashed > 5 && pc.minionsCrashed < 11) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
								MainMenu.StarsInCampaign [MainMenu.level] = 2;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.minionsCrashed >= 11) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
								MainMenu.StarsInCampaign [MainMenu.level] = 3;
							} else
								nePrikazujZvezdice = true;
						}
					
						// Distance is truncated to whole metres for the statistics.
						pc.statistikaMetri = (int) pc.brojPredjenihMetara;
					}
					break;

				// Four levels share one rule: under 7 crashes gives 1 star, 7 to 12 gives 2, and
				// 13 or more gives 3.
				case 11:
				case 14:
				case 7:
				case 18:
					if(survivalTime < 3f && !pc.postaviFinish && !pc.postavljenFinish) {
						pc.postaviFinish = true;
						
						if (pc.minionsCrashed < 7) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 1) {
								MainMenu.StarsInCampaign [MainMenu.level] = 1;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.minionsCrashed > 6 && pc.minionsCrashed < 13) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 2) {
								MainMenu.StarsInCampaign [MainMenu.level] = 2;
							} else
								nePrikazujZvezdice = true;
						}
						if (pc.minionsCrashed >= 13) {
							if (MainMenu.StarsInCampaign [MainMenu.level] < 3) {
								MainMenu.StarsInCampaign [MainMenu.level] = 3;
							} else
								nePrikazujZvezdice = true;
						}
					
						pc.statistikaMetri = (int) pc.brojPredjenihMetara;
					}
					break;
				}
			}
		
			if(pc.campaignMode == 3) {

				switch(MainMenu.level) {

				// A race ends when crashed minions reach the level's count: 5 here, then 8, 12, 16
				// and 18 for the later levels. From then on the camera switch and animation Play
				// repeat every frame, while izracunatFinish limits stars and MakeFinish to the
				// first frame.
				case 4:
					if(pc.minionsCrashed >= 5f) {
						pc.KameraPozadi = false;
						pc.MainCamera.GetComponent<Animation>().Play("FinalnaKamera");
						if(!izracunatFinish) {
							PostaviZvezdiceNakonRaceAgainstBots4 ();
							pc.MakeFinish ();
							izracunatFinish = true;
						}
					}
					break;
				
				case 8:
					if(pc.minionsCrashed >= 8f) {
						pc.KameraPozadi = false;
						pc.MainCamera.GetComponent<Animation>().Play("FinalnaKamera");
						if(!izracunatFinish) {
							PostaviZvezdiceNakonRaceAgainstBots8 ();
							pc.MakeFinish();
							izracunatFinish = true;
						}
					}
					break;
				
				case 12:
					if(pc.minionsCrashed >= 12f) {
						pc.KameraPozadi = false;
						pc.MainCamera.GetComponent<Animation>().Play("FinalnaKamera");
						if(!izracunatFinish) {
							PostaviZvezdiceNakonRaceAgainstBots12 ();
							pc.MakeFinish();
							izracunatFinish = true;
						}
					}
					break;
				
				case 16:
					if(pc.minionsCrashed >= 16f) {
						pc.KameraPozadi = false;
						pc.MainCamera.GetComponent<Animation>().Play("FinalnaKamera");
						if(!izracunatFinish) {
							PostaviZvezdiceNakonRaceAgainstBots16 ();
							pc.MakeFinish();
							izracunatFinish = true;
						}

					}
					break;

				case 19:
					if(pc.minionsCrashed >= 18f) {
						pc.KameraPozadi = false;
						pc.MainCamera.GetComponent<Animation>().Play("FinalnaKamera");
						
						if(!izracunatFinish) {
							PostaviZvezdiceNakonRaceAgainstBots19 ();
							pc.MakeFinish ();
							izracunatFinish = true;
						}
					}
					break;
				}
			}
		
			if(pc.campaignMode == 4) {
				// Boss levels give 3 stars only when the stored value is 0. Any earlier nonzero
				// value is kept, and nePrikazujZvezdice is set.
				if(pc.unistenBoss) {
					pc.KameraPozadi = false;
					pc.MainCamera.GetComponent<Animation>().Play("FinalnaKamera");
					
					if(!izracunatFinish) {
						pc.MakeFinish ();
						izracunatFinish = true;
						if (MainMenu.StarsInCampaign [MainMenu.level] == 0) {
							MainMenu.StarsInCampaign [MainMenu.level] = 3;
						} else
							nePrikazujZvezdice = true;
						pc.statistikaMetri = (int)pc.brojPredjenihMetara;
					}
				}
			}
		}
		
		// Endless modes reassign these every frame. The countdown value is pinned to 9, maxSpeed
		// to 35 unless the head-start bonus is on, and minion damage follows the current speed:
		// speed 20 gives 8.75 × 20 = 175.
		if(MainMenu.gameMode == 2) {
			pc.odbrojavanjeStart = 9;
			pc.minjonDamageBase = 8.75f * pc.speed;
			if(!MainMenu.bonusHeadStart) {
				pc.maxSpeed = 35;
			}
		}
		
		if(MainMenu.gameMode == 3) {
			pc.odbrojavanjeStart = 9;
			if(!MainMenu.bonusHeadStart) {
				pc.maxSpeed = 35;
			}
			pc.minjonDamageBase = 8.75f * pc.speed;
		}
		
		// coinInScene is set only in game modes 2 and 3, so coins, bananas and avatars spawn only
		// there.
		if(PraviCoin && coinInScene) {
			Vector3 stabloPozicija = Vector3.zero;
			// Integer Random.Range excludes its upper bound, so randomSina is 0 to 3 and maps to
			// sina 1 to 4 with equal chance; the "<= 4" branch only ever sees 3.
			randomSina = Random.Range (0, 4);
			if(randomSina >= 0 && randomSina < 1) sina = 1;
			if(randomSina >= 1 && randomSina < 2) sina = 2;
			if(randomSina >= 2 && randomSina < 3) sina = 3;
			if(randomSina >= 3 && randomSina <= 4) sina = 4;

			// The row starts 120 units ahead of the player and 2 above it, at one of four fixed x
			// coordinates about 4.03 apart.
			switch (sina) {
			case 1:
				stabloPozicija = new Vector3(-5.567297f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 2:
				stabloPozicija = new Vector3(-1.535296f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 3:
				stabloPozicija = new Vector3(2.496704f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 4:
				stabloPozicija = new Vector3(6.528706f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			}
			
			
			// The loop bound is redrawn from Random.Range(2, 10) on each check, so the row length
			// varies. Items are spaced 6 units apart along z, and only the first ray moves with i.
			for(int i = 0; i < Random.Range(2, 10); i++) {
				// Spawning goes ahead only when every downward ray hits nothing within 155 units.
				if(!Physics.Raycast(stabloPozicija + 6f*Vector3.forward*i + 2f*Vector3.up, -Vector3.up, 155f) && !Physics.Raycast(stabloPozicija + 2f*Vector3.up + 2f*Vector3.forward, -Vector3.up, 155f)
				   && !Physics.Raycast(stabloPozicija + 2f*transform.up, -transform.up, 155f) && TestStopAround(stabloPozicija)) {

					GameObject go;
					// Random.Range(0, 9) yields 0 to 8, and only 8 picks silver, so about 1 coin
					// in 9 is silver.
					if(Random.Range(0, 9) > 7) {
						go = PullManager.GetPull ("coinsSilver").PullObject (stabloPozicija + 6f * Vector3.forward * i, transform.eulerAngles, false);
					} else {
						go = PullManager.GetPull ("coins").PullObject (stabloPozicija + 6f * Vector3.forward * i, transform.eulerAngles, false);
					}
				}
				PraviCoin = false;
			}
		}
		
		// Bananas reuse the coin placement and raycast tests but draw from the "banane" pool.
		if(PraviBananu && coinInScene) {
			Vector3 stabloPozicija = Vector3.zero;
			randomSina = Random.Range (0, 4);
			if(randomSina >= 0 && randomSina < 1) sina = 1;
			if(randomSina >= 1 && randomSina < 2) sina = 2;
			if(randomSina >= 2 && randomSina < 3) sina = 3;
			if(randomSina >= 3 && randomSina <= 4) sina = 4;

			switch (sina) {
			case 1:
				stabloPozicija = new Vector3(-5.567297f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 2:
				stabloPozicija = new Vector3(-1.535296f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 3:
				stabloPozicija = new Vector3(2.496704f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 4:
				stabloPozicija = new Vector3(6.528706f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			}
			
			
			for(int i = 0; i < Random.Range(2, 10); i++) {
				if(!Physics.Raycast(stabloPozicija + 6f*Vector3.forward*i + 2f*Vector3.up, -Vector3.up, 155f) && !Physics.Raycast(stabloPozicija + 2f*Vector3.up + 2f*Vector3.forward, -Vector3.up, 155f)
				   && !Physics.Raycast(stabloPozicija + 2f*transform.up, -transform.up, 155f) && TestStopAround(stabloPozicija)) {

					GameObject go = PullManager.GetPull ("banane").PullObject (stabloPozicija + 6f * Vector3.forward * i, transform.eulerAngles, false);
					
				}
				PraviBananu = false;
			}
		}
		
		// An avatar is a single object from the "avatari" pool, placed 6 units past the chosen
		// point.
		if(PraviAvatara && coinInScene) {
			Vector3 stabloPozicija = Vector3.zero;
			randomSina = Random.Range (0, 4);
			if(randomSina >= 0 && randomSina < 1) sina = 1;
			if(randomSina >= 1 && randomSina < 2) sina = 2;
			if(randomSina >= 2 && randomSina < 3) sina = 3;
			if(randomSina >= 3 && randomSina <= 4) sina = 4;
			
			switch (sina) {
			case 1:
				stabloPozicija = new Vector3(-5.567297f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 2:
				stabloPozicija = new Vector3(-1.535296f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 3:
				stabloPozicija = new Vector3(2.496704f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 4:
				stabloPozicija = new Vector3(6.528706f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			}
			
			if(!Physics.Raycast(stabloPozicija + 6f*Vector3.forward*1 + 2f*Vector3.up, -Vector3.up, 155f) && !Physics.Raycast(stabloPozicija + 2f*Vector3.up + 2f*Vector3.forward, -Vector3.up, 155f)
			   && !Physics.Raycast(stabloPozicija + 2f*transform.up, -transform.up, 155f) && TestStopAround(stabloPozicija)) {

				GameObject go = PullManager.GetPull ("avatari").PullObject (stabloPozicija + 6f * Vector3.forward * 1, transform.eulerAngles, false);
			}
			PraviAvatara = false;
		}
		
		// PlayerCtrl requests a power-up through napraviPowerUp. The flag is cleared at once, so
		// each request is handled in one frame even when nothing spawns, and tutorial runs never
		// spawn one.
		if(pc.napraviPowerUp && !MainMenu.tutorial) {
			pc.napraviPowerUp = false;
			Vector3 stabloPozicija = Vector3.zero;
			randomSina = Random.Range (0, 4);
			if(randomSina >= 0 && randomSina < 1) sina = 1;
			if(randomSina >= 1 && randomSina < 2) sina = 2;
			if(randomSina >= 2 && randomSina < 3) sina = 3;
			if(randomSina >= 3 && randomSina <= 4) sina = 4;

			switch (sina) {
			case 1:
				stabloPozicija = new Vector3(-5.567297f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 2:
				stabloPozicija = new Vector3(-1.535296f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 3:
				stabloPozicija = new Vector3(2.496704f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			
			case 4:
				stabloPozicija = new Vector3(6.528706f, transform.position.y + 2f, transform.position.z + 120f);
				break;
			}
			
			// Shifts the point forward or across until TestPowerupSpawnPosition accepts it.
			stabloPozicija = GetCorrectGoodPosition(stabloPozicija);


			// Random.Range(0, 100) gives 0 to 99, so the values 91 to 99 pick the power core: 9
			// requests in 100.
			if(Random.Range(0, 100) > 90f) {	//POWER CORE
				if(!Physics.Raycast(stabloPozicija + 6f*Vector3.forward*1 + 2f*Vector3.up, -Vector3.up, 155f) && !Physics.Raycast(stabloPozicija + 2f*Vector3.up + 2f*Vector3.forward, -Vector3.up, 155f)
				   	&& !Physics.Raycast(stabloPozicija + 2f*transform.up, -transform.up, 155f) && TestStopAround(stabloPozicija)) {

					pojavaPowerUp = Instantiate(pc.ObjectPowerCore, stabloPozicija + 6f*Vector3.forward*1, Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
			} else
			if(!Physics.Raycast(stabloPozicija + 6f*Vector3.forward*1 + 2f*Vector3.up, -Vector3.up, 155f) && !Physics.Raycast(stabloPozicija + 2f*Vector3.up + 2f*Vector3.forward, -Vector3.up, 155f)
			   && !Physics.Raycast(stabloPozicija + 2f*transform.up, -transform.up, 155f) && TestStopAround(stabloPozicija)) {

				// Every draw below is an integer Random.Range, and a later if overwrites an
				// earlier one where ranges share an edge. In campaign modes 2, 3 and 4, r = 0, 1,
				// 2, 3 give ultimate boost, shield, damage increase and speed boost, so mode 4's
				// fractional bounds give the same result.
				float r = 1;
				if(MainMenu.gameMode == 1 && !MainMenu.multiplayerScene) {
					if(pc.campaignMode == 1) {
						// Random.Range(1, 3) gives 1 or 2: shield or speed boost with equal odds.
						r = Random.Range(1, 3);
						if(r >= 1 && r < 2) izabraniPowerUp = pc.powerUpShield;
						if(r >= 2 && r <= 3) izabraniPowerUp = pc.powerUpSpeedBoost;
					}
					if(pc.campaignMode == 2 || pc.campaignMode == 3) {
						r = Random.Range(0, 4);
						if(r >= 0 && r < 1) izabraniPowerUp = pc.powerUpUltimateBoost;
						if(r >= 1 && r <= 2) izabraniPowerUp = pc.powerUpShield;
						if(r >= 2 && r <= 3) izabraniPowerUp = pc.powerUpDamageIncrease;
						if(r >= 3 && r <= 4) izabraniPowerUp = pc.powerUpSpeedBoost;
					}
					if(pc.campaignMode == 4) {
						r = Random.Range(0, 4);
						if(r >= 0 && r < 0.5f) izabraniPowerUp = pc.powerUpUltimateBoost;
						if(r >= 0.5f && r <= 1.5) izabraniPowerUp = pc.powerUpShield;
						if(r >= 1.5 && r <= 3f) izabraniPowerUp = pc.powerUpDamageIncrease;
						if(r >= 3f && r <= 4f) izabraniPowerUp = pc.powerUpSpeedBoost;
					}
				}
				// Game modes 2 and 3 give each of four power-ups a 1 in 4 chance; mode 3 has a
				// coin magnet in place of the damage increase.
				if(MainMenu.gameMode == 2) {
					r = Random.Range(0, 4);
					if(r >= 3f && r < 4f) izabraniPowerUp = pc.powerUpUltimateBoost;
					if(r >= 0f && r < 1f) izabraniPowerUp = pc.powerUpPackOfCoins;
					if(r >= 1f && r < 2f) izabraniPowerUp = pc.powerUpShield;
					if(r >= 2f && r < 3f) izabraniPowerUp = pc.powerUpDamageIncrease;
				}

				if(MainMenu.gameMode == 3) {
					r = Random.Range(0, 4);
					if(r >= 3f && r < 4f) izabraniPowerUp = pc.powerUpUltimateBoost;
					if(r >= 0f && r < 1f) izabraniPowerUp = pc.powerUpPackOfCoins;
					if(r >= 1f && r < 2f) izabraniPowerUp = pc.powerUpShield;
					if(r >= 2f && r < 3f) izabraniPowerUp = pc.powerUpCoinMagnet;
				}
				// Multiplayer overrides any earlier pick: r = 3 gives heal and 0 to 2 give
				// ultimate boost, so heal comes 1 time in 4.
				if(MainMenu.multiplayerScene) {
					r = Random.Range(0, 4);
					if(r > 2f) izabraniPowerUp = pc.powerUpHeal;
					else izabraniPowerUp = pc.powerUpUltimateBoost;
				}

				// A speed boost is dropped while pc.speedBoostFinal is set, and nothing spawns for
				// that request.
				if(pc.speedBoostFinal && izabraniPowerUp == pc.powerUpSpeedBoost) {
					izabraniPowerUp = null;
				}
				// When no branch above assigned a pick, the field still holds what the last
				// request left in it, which may be null.
				if(izabraniPowerUp != null) {
					pojavaPowerUp = Instantiate(izabraniPowerUp, stabloPozicija + 6f*Vector3.forward*1, Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
			}
		}
		
		// Upper fog is pulled from the "magla" pool at the player's x, then moved to one of the
		// four x coordinates, 1 above the player and 120 ahead.
		if(PraviMaglu) {
			randomSina = Random.Range (0, 4);
			if(randomSina >= 0 && randomSina < 1) sina = 1;
			if(randomSina >= 1 && randomSina < 2) sina = 2;
			if(randomSina >= 2 && randomSina < 3) sina = 3;
			if(randomSina >= 3 && randomSina <= 4) sina = 4;

			GameObject stabloRef = PullManager.GetPull("magla").PullObject(new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z + 120f), transform.eulerAngles, false);
			switch (sina) {
			case 1:
				stabloRef.transform.position = new Vector3(-5.567297f, transform.position.y + 1f, transform.position.z + 120f);
				break;
			
			case 2:
				stabloRef.transform.position = new Vector3(-1.535296f, transform.position.y + 1f, transform.position.z + 120f);
				break;
			
			case 3:
				stabloRef.transform.position = new Vector3(2.496704f, transform.position.y + 1f, transform.position.z + 120f);
				break;
			
			case 4:
				stabloRef.transform.position = new Vector3(6.528706f, transform.position.y + 1f, transform.position.z + 120f);
				break;
			}
			PraviMaglu = false;
		}
		
		
		// Lower fog uses the same pool and is placed 10 below the player.
		if(PraviMagluDole) {
			randomSina = Random.Range (0, 4);
			if(randomSina >= 0 && randomSina < 1) sina = 1;
			if(randomSina >= 1 && randomSina < 2) sina = 2;
			if(randomSina >= 2 && randomSina < 3) sina = 3;
			if(randomSina >= 3 && randomSina <= 4) sina = 4;

			GameObject stabloRef = PullManager.GetPull("magla").PullObject(new Vector3(transform.position.x, transform.position.y - 7f, transform.position.z + 120f), transform.eulerAngles, false);
			switch (sina) {
			case 1:
				stabloRef.transform.position = new Vector3(-5.567297f, transform.position.y - 10f, transform.position.z + 120f);
				break;
			
			case 2:
				stabloRef.transform.position = new Vector3(-1.535296f, transform.position.y - 10f, transform.position.z + 120f);
				break;
			
			case 3:
				stabloRef.transform.position = new Vector3(2.496704f, transform.position.y - 10f, transform.position.z + 120f);
				break;
			
			case 4:
				stabloRef.transform.position = new Vector3(6.528706f, transform.position.y - 10f, transform.position.z + 120f);
				break;
			}
			PraviMagluDole = false;
		}
		
		PraviMagluTimer += Time.deltaTime;
		if(PraviMagluTimer > NovaMaglaTimer) {
			PraviMagluTimer = 0;
			PraviMaglu = true;
			NovaMaglaTimer = Random.Range(7f, 15f);
		}
		
		PraviMagluDoleTimer += Time.deltaTime;
		if(PraviMagluDoleTimer > NovaMaglaDoleTimer) {
			PraviMagluDoleTimer = 0;
			PraviMagluDole = true;
			NovaMaglaDoleTimer = Random.Range(11f, 21f);
		}
		
		PojavaCoinaTimer += Time.deltaTime;
		if(PojavaCoinaTimer > 3f) {
			PojavaCoinaTimer = 0;
			PraviCoin = true;
		}
		
		PraviBananuTimer += Time.deltaTime;
		if(PraviBananuTimer > PraviBananuRazmak) {
			PraviBananuTimer = 0;
			PraviBananu = true;
			PraviBananuRazmak = Random.Range(1,8);
		}
		
		PraviAvataraTimer += Time.deltaTime;
		if(PraviAvataraTimer > PraviAvataraRazmak) {
			PraviAvataraTimer = 0;
			PraviAvatara = true;
			PraviAvataraRazmak = Random.Range(10,30);
		}
		
		// Minion spawns are tried every 12 seconds with a boss and every 2 seconds otherwise, and
		// only while pc.brojMinjona is below 7.
		if(bossInScene) {
			timePojavaMinjona = 12f;
		} else {
			timePojavaMinjona = 2f;
		}
		
		timerMinion += Time.deltaTime;
		if(timerMinion > timePojavaMinjona) {
			timerMinion = 0;
			if(pc.brojMinjona < 7 && minionInScene) {
				Vector3 stabloPozicija = Vector3.zero;
				randomSina = Random.Range (0, 4);
				if(randomSina >= 0 && randomSina < 1) sina = 1;
				if(randomSina >= 1 && randomSina < 2) sina = 2;
				if(randomSina >= 2 && randomSina < 3) sina = 3;
				if(randomSina >= 3 && randomSina <= 4) sina = 4;

				switch(sina) {
				case 1:
					// Minions use a fixed height of 20.89 rather than the player's y.
					stabloPozicija = new Vector3(-5.567297f, 20.89f, transform.position.z + 120f);
					break;
				
				case 2:
					stabloPozicija = new Vector3(-1.535296f, 20.89f, transform.position.z + 120f);
					break;
				
				case 3:
					stabloPozicija = new Vector3(2.496704f, 20.89f, transform.position.z + 120f);
					break;
				
				case 4:
					stabloPozicija = new Vector3(6.528706f, 20.89f, transform.position.z + 120f);
					break;
				}
				
				if(!Physics.Raycast(stabloPozicija + Vector3.up, -Vector3.up, 155f) && !Physics.Raycast(stabloPozicija + Vector3.up + 2f * Vector3.forward, -Vector3.up, 155f)
				   && !Physics.Raycast(stabloPozicija + 2f*transform.up, -transform.up, 155f) && TestStopAround(stabloPozicija)) {
					// Failing only this test sets timerMinion to the interval, so the next frame's
					// deltaTime pushes it over and it retries. Failing the raycasts above waits a
					// full interval.
					if(TestMinionSpawnPosition(stabloPozicija)) {
						GameObject minion;
						// The float Random.Range gives roughly 75 percent normal minions and 25
						// percent big ones.
						if(Random.Range(0f, 100f) > 25f) {
							minion = PullManager.GetPull("minion").PullObject(stabloPozicija, new Vector3(0f, 180f, 0f), false);
						} else {
							minion = PullManager.GetPull("BigMinion").PullObject(stabloPozicija, new Vector3(0f, 180f, 0f), false);
						}
						pc.brojMinjona++;
					} else {
						timerMinion = timePojavaMinjona;	//da ne mora da ceka novi krug timera
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Tries up to 50 points, keeping y. Each failed try steps 3 units forward, and at tries 10,
	/// 20, 30 and 40 the point first jumps to each of the four x coordinates in turn, 120 ahead of
	/// the player. Example: if try 10 fails, the next point tested is the first x at player z +
	/// 123. If all 50 fail, the original point is returned unchanged.
	/// </summary>
	private Vector3 GetCorrectGoodPosition(Vector3 goodPosition) {
		Vector3 newPos = goodPosition;
		for(int i = 0; i < 50; i++) {
			if(TestPowerupSpawnPosition(newPos)) {
				return newPos;
			}
			if(i == 10) {
				newPos = new Vector3(-5.567297f, newPos.y, transform.position.z + 120f);
			} else if(i == 20) {
				newPos = new Vector3(-1.535296f, newPos.y, transform.position.z + 120f);
			} else if(i == 30) {
				newPos= new Vector3(2.496704f, newPos.y, transform.position.z + 120f);
			} else if (i == 40) {
				newPos = new Vector3(6.528706f, newPos.y, transform.position.z + 120f);
			}
			newPos += Vector3.forward * 3f;
		}

		return goodPosition;
	}
	
	/// <summary>
	/// A lighter check than TestMinionSpawnPosition: one downward ray looks for a "Prazno"
	/// collider, and a forward ray at the point's own height, from 7 behind to 7 ahead, looks for
	/// "stop" or "jump".
	/// </summary>
	public bool TestPowerupSpawnPosition(Vector3 position) {
		RaycastHit rh;
		
		if(Physics.Raycast(position + Vector3.up, -Vector3.up, out rh, 155f)) {
			if(rh.collider.gameObject.name == "Prazno") {
				return false;
			}
		}
		if(Physics.Raycast(position + Vector3.back*7f, Vector3.forward, out rh, 14f)) {
			if(rh.collider.gameObject.name == "stop" || rh.collider.gameObject.name == "jump") {
				return false;
			}
		}
		return true;
	}
}
