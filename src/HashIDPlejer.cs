/*
 * Stores the Animator hash IDs of the Idle, Duck and Jump parameters in Awake, so other code can
 * use the integer IDs.
 */
using UnityEngine;

public class HashIDPlejer : MonoBehaviour
{
	public int idleBool;
	public int duckBool;
	public int jumpBool;
	
	void Awake () 
	{
		idleBool = Animator.StringToHash("Idle");
		duckBool = Animator.StringToHash("Duck");
		jumpBool = Animator.StringToHash("Jump");
	}
}
