using UnityEngine;

/// <summary>
/// Desperado's ability A bullet: flies at the player's target (straight on without one) and hits
/// minions, the boss and, in multiplayer, racers.
/// </summary>
public class Metak_DS_AutoAttack : MonoBehaviour
{
		private float ProjectileSpeed;
		public PlayerCtrl pc;
		public float damageForMp;

		void Awake()
		{
			pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
		}

		void Start()
		{
			if(MainMenu.multiplayerScene)
			{
				ProjectileSpeed = 100f + pc.speedFactorMPzaMetke;
			}
			else
			{
				ProjectileSpeed = 88f;
			}
		}

		void Update()
		{
			// The shot spawns facing the cart's heading, so it aims 1 unit above the target, as
			// Metak_AB1 does.
			if(pc.Target != null)
			{
				transform.LookAt(pc.Target.transform.position + Vector3.up);
			}
			transform.Translate(Vector3.forward * ProjectileSpeed * Time.deltaTime);

			RaycastHit theHit;

			if(Physics.Raycast (transform.position, transform.forward, out theHit, 2f))
				OnEnter(theHit.collider);
		}

		void OnEnter(Collider collision)
		{
			if(collision.gameObject.tag == "minion"||collision.gameObject.name == "BigMinion"||collision.gameObject.tag == "boss")
			{
				collision.gameObject.SendMessage("PogodakMetka");
				Destroy(gameObject);
			}
			if(MainMenu.multiplayerScene && collision.gameObject.name == "_PLAYER(Clone)")
			{
				collision.gameObject.GetComponent<PlayerCtrl>().PogodakMetka(damageForMp);
				Destroy(gameObject);
			}
		}
}
