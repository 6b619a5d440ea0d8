using UnityEngine;

/// <summary>
/// Marker: while the player carries it, KretanjeObjekata stops scrolling the world.
/// </summary>
public class KretanjePlayera : MonoBehaviour {
}
