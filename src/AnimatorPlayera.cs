using UnityEngine;

/// <summary>
/// Empty Awake, Start and Update still cost a Unity callback each frame.
/// </summary>
public class AnimatorPlayera : MonoBehaviour {
	public Animator anim;
	public HashIDPlejer hash;
	void Awake () 
		{}
	

	// Use this for initialization
	void Start () 
	{}
	
	// Update is called once per frame
	void Update () {
	}
}
