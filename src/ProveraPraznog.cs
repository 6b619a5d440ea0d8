/*
 * Each frame it casts a ray down from 2 units above this object, reaching up to 155 units. If the
 * ray hits a collider named "Prazno", the Ai_Minion on the parent is told to PromeniTraku. Further
 * hits are then ignored for 2 seconds.
 */
using UnityEngine;

public class ProveraPraznog : MonoBehaviour
{
		Ai_Minion aimin;
		float brojac;
		bool ukljuciBrojac;


		// Use this for initialization
		void Start ()
		{
				aimin = transform.parent.gameObject.GetComponent<Ai_Minion> ();
		}

		// Update is called once per frame
		void Update ()
		{

				RaycastHit hit;

				if (Physics.Raycast (transform.position + 2 * transform.up, -transform.up, out hit, 155f)) {
						OnEnter (hit.collider);
				}

				if (ukljuciBrojac) {
						brojac += Time.deltaTime;
						// The cooldown starts when OnEnter sets ukljuciBrojac and ends once brojac
						// passes 2 seconds.
						if (brojac > 2) {
								brojac = 0;
								ukljuciBrojac = false;
						}
				}
		}


		void OnEnter (Collider collision)
		{
				if (collision.gameObject.name == "Prazno" && !ukljuciBrojac) {
						aimin.PromeniTraku ();
						ukljuciBrojac = true;
				}
		}

}
