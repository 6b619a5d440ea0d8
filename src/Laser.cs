/*
 * A minion projectile that aims on spawn at a point 1.5 above the player and slows down when the
 * player is close. It then flies straight ahead until it hits or is destroyed after 3 seconds. A
 * 2-unit forward raycast each frame detects the player. A hit normally deals damage scaled by
 * vehicle armour, while an invulnerable player sends the shot back to the shooter.
 */
using UnityEngine;

	public class Laser : MonoBehaviour {

		public bool rekastovanaEnergija;
		
		private Transform myTransform;
		public Vector3 pozicijaTargetaIznad;
		private PlayerCtrl pc;
		
		private float ProjectileSpeed = 44;
		public Transform target;

		public GameObject minjonKojiJePucao;
		

		void Awake () {
        	myTransform = transform;
    	}
		

		void Start () {
			rekastovanaEnergija = false;
			pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
			pozicijaTargetaIznad = new Vector3(pc.transform.position.x, pc.transform.position.y+1.5f, pc.transform.position.z);
			
			GameObject tgt = GameObject.Find("_PLAYER");

			target = tgt.transform;
			
			
			myTransform.LookAt(pozicijaTargetaIznad);

			float ukupnaUdaljenost = Vector3.Distance(transform.position, tgt.transform.position);
			// Speed is 44 at 8 units or more, 18 between 4 and 8, and 10 at 4 or less.
			if(ukupnaUdaljenost<8f && ukupnaUdaljenost > 4f) ProjectileSpeed = 18f;
			if(ukupnaUdaljenost<=4f) ProjectileSpeed = 10f;

			
			Destroy(gameObject, 3);
		}
 
		void Update () {
		
			pozicijaTargetaIznad = new Vector3(pc.transform.position.x, pc.transform.position.y + 1.5f, pc.transform.position.z);
			
			RaycastHit hit;
			if (Physics.Raycast(transform.position,transform.forward,out hit,2)) {
			   OnEnter(hit.collider);
			}
			
			float moveDistFrame = ProjectileSpeed * Time.deltaTime;
			myTransform.Translate(Vector3.forward * moveDistFrame);
 
		}
		
		void OnEnter (Collider collision) {
		
		if(collision.gameObject.name == "_PLAYER" && !pc.neunistivostVikinga && !pc.puShield && !pc.skocioGore && pc.odbrojavanjeStart > 8f)
		{

			pc.varnicenje = true;
			// Each armour point above 8 cuts damage by 2 percent: with Armor 18 and base 10,
			// 10*(100-20)/100 = 8. At Armor 58 or more the result is zero or negative and is
			// clamped to zero below.
			float novoHitPoints = ((float)(pc.minjonDamageBase) * (100-((MainMenu.variables.vehicle[MainMenu.variables.chosenVehicle].Armor-8)*2)))/100;
			pc.hp -= (novoHitPoints>0f)?novoHitPoints:0f;
			Destroy(gameObject);
			if(MainMenu.tutorial) { pc.tutPogdjenPlejer = true; }
		}
		
		if(collision.gameObject.name == "_PLAYER" && pc.neunistivostVikinga && !rekastovanaEnergija)
		{
			rekastovanaEnergija = true;
			// The spawner has to assign minjonKojiJePucao for this message to reach the shooter;
			// rekastovanaEnergija makes it fire once.
			minjonKojiJePucao.SendMessage("recastEnergijeVikinga");
			Destroy(gameObject);
		}
	}
 
	}
