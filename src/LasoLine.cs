/*
 * Each frame stretches a two-point LineRenderer from the hook plus lasoOffset to the animated
 * player plus playerOffset, so the rope follows both ends.
 */
using UnityEngine;

public class LasoLine : MonoBehaviour {

private PlayerCtrl pc;
public Transform zakacaljka;
public GameObject lasoKrug;
public Vector3 playerOffset = new Vector3(0,1f,0);
public Vector3 lasoOffset = new Vector3(1,1,0);

void Start () {
	pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
}

void Update () {
	transform.GetComponent<LineRenderer>().SetPosition(0, zakacaljka.position + lasoOffset);
	transform.GetComponent<LineRenderer>().SetPosition(1, pc.AnimatingPlayer.position + playerOffset);
}
}
