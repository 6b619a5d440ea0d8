/*
 * Holds the click sound clip that shop buttons look up and play.
 */
using UnityEngine;

public class Klikcanje : MonoBehaviour {

	public AudioClip klik;
}
