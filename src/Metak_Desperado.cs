using UnityEngine;

/// <summary>
/// Desperado's lasso (ability B): flies at the player's target and catches the first minion or,
/// in multiplayer, racer it hits; then the player is pulled after it (ZapratiZaLasom).
/// </summary>
public class Metak_Desperado : MonoBehaviour
{
		private float ProjectileSpeed;
		public PlayerCtrl pc;
		public float damageForMp;
		private bool uhvatio;

		void Awake()
		{
			pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
		}

		void Start()
		{
			if(MainMenu.multiplayerScene)
			{
				ProjectileSpeed = 80f + pc.speedFactorMPzaMetke;
			}
			else
			{
				ProjectileSpeed = 40f;
			}
		}

		void Update()
		{
			// Once it has caught something the lasso rides on it until the pull ends and the
			// player destroys it (VratiDesperadoBrzinu).
			if(uhvatio)
			{
				return;
			}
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
			if(collision.gameObject.tag == "minion"||collision.gameObject.name == "BigMinion")
			{
				Uhvati(collision.gameObject);
				collision.gameObject.SendMessage("UhvacenLasom");
			}
			if(MainMenu.multiplayerScene && collision.gameObject.name == "_PLAYER(Clone)")
			{
				Uhvati(collision.gameObject);
				collision.gameObject.GetComponent<PlayerCtrl>().UhvacenLasom(pc);
				// The caught racer is held still; its PlayerCtrl frees it when the lasso lets go.
				collision.gameObject.GetComponent<PlayerCtrl>().PrimenaPasiva(Passive.DS_A2_IMMOBILE);
			}
		}

		void Uhvati(GameObject uhvacen)
		{
			uhvatio = true;
			transform.parent = uhvacen.transform;
			pc.lasoObjekt = gameObject;
			pc.uhvaceniLasomObjekt = uhvacen;
			pc.ZapratiZaLasom();
		}
}
