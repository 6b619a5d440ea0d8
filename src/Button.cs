using UnityEngine;

/// <summary>
/// Base for menu buttons: click glow, out animation by move or fade, then back in with the collider
/// re-enabled.
/// </summary>
public abstract class Button : MonoBehaviour {

    /// <summary>
    /// Glow gameobject
    /// </summary>
    public GameObject glow;

    /// <summary>
    /// The move button by vector3 
    /// </summary>
    public Vector3 moveButtonBy;

    /// <summary>
    /// True for moving, False for fading
    /// </summary>
    public bool moveOrFade = true;

    /// <summary>
    /// The time of animation
    /// </summary>
    public float t = 0.5f;

    // Use this for initialization
    void Start () {
        if (glow != null)
        {
            // sharedMaterial changes affect every object using the same material.
            glow.GetComponent<Renderer>().sharedMaterial.color = Color.clear;
        }
	}

    /// <summary>
    /// Fire when button cliked
    /// </summary>
    public virtual void Clicked() {
        if(glow!=null) {
            glow.GetComponent<Renderer>().sharedMaterial.color = Color.white;
        } else {
            GetComponent<Renderer>().sharedMaterial.color = Color.gray;
        }
        // Collider stays off until the in animation ends, which blocks repeat clicks.
        Invoke("GlowOff",0.2f);
        gameObject.GetComponent<Collider>().enabled = false;
    }

    /// <summary>
    /// Start move or out animation when button clicked
    /// </summary>
    public void AnimationOut() {
        transform.GetComponent<Collider>().enabled = false;
        if (moveOrFade) {
        // "Finished" is sent on completion, so subclasses that override it still need
        // base.Finished() to return the button.
        iTween.MoveBy(this.gameObject,
              iTween.Hash("amount",this.moveButtonBy,"time",t,"oncomplete","Finished","oncompletetarget",this.gameObject));
        } else {
            iTween.ColorTo(this.gameObject,
                iTween.Hash("color", Color.clear, "time", t,"oncomplete","Finished","oncompletetarget",this.gameObject));
        }
    }

    /// <summary>
    /// Make animation in after t seconds in order of gameobject original position
    /// </summary>
    public void AnimationIn() {
		if (moveOrFade) {
        iTween.MoveBy(this.gameObject,
              iTween.Hash("amount", -this.moveButtonBy, "delay",0.1f,"time", t));
		} else {
			iTween.ColorTo(this.gameObject,
				iTween.Hash("color",Color.white,"delay",0.1f,"time",t));
		}
        // Collider returns after delay plus duration: 0.6 s at the default t.
        Invoke("TurnOnC",t+0.1f);
    }

    /// <summary>
    /// Virtual method spawned when out animation is finished
    /// </summary>
    public virtual void Finished() {
        AnimationIn();
    }

    /// <summary>
    /// Turn off red close glow immedeaately
    /// </summary>
    void GlowOff() {
        if (glow != null)
        {
            glow.GetComponent<Renderer>().sharedMaterial.color = Color.clear;
        }
        else
        {
            GetComponent<Renderer>().sharedMaterial.color = Color.white;
        }
    }

    /// <summary>
    /// Turn on collider
    /// </summary>
    void TurnOnC() {
        transform.GetComponent<Collider>().enabled = true;
    }

}
