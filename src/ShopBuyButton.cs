/*
 * This is a shop pack button. Pressing it shows a glow and plays the click clip, and releasing it
 * hides the glow. A press and release on the same collider then asks Billing.Buy, and on success
 * adds wantedPowerCores to both this button's tally and MainMenu's powercores.
 */
using UnityEngine;

public class ShopBuyButton : MonoBehaviour {
    private AudioClip klikcanje;
    public int wantedPowerCores;
    public int buyedPowerCores;
    public int processing;
    public GameObject glow;
    /// <summary>
    /// This expects an object named "w_muzika" with a Klikcanje component. If that object is
    /// missing, Find returns null and the lookup fails.
    /// </summary>
    void Start()
    {
        klikcanje = GameObject.Find("w_muzika").GetComponent<Klikcanje>().klik;
    }
    #region ProizvodID
    public static string SMALL_BUNDLE = "com.railsofglory.smallbundle";
    public static string MID_BUNDLE = "com.railsofglory.middlebundle1";
    public static string BIG_BUNDLE = "com.railsofglory.unlimitedcores";
    public static string SMALL_CRATE = "com.railsofglory.smallcrate";
    public static string MID_CRATE = "com.railsofglory.middlecrate";
    public static string BIG_CRATE = "com.railsofglory.bigcrate";
    #endregion
    void onDisable()
    {

    }

	#region Klik
	void OnMouseDown()
	{
		glow.SetActive(true);

        GetComponent<AudioSource>().PlayOneShot(klikcanje);
        print(this.gameObject.name);
	}
	#endregion
	#region UpKlik
    void OnMouseUp()
    {
		glow.SetActive(false);
     
	}
	#endregion
	#region UpKlikButton
	void OnMouseUpAsButton()
	{
		// The store's answer: a paid pack adds its power cores; unpaid (the stand-in's answer) adds nothing.
		if(Billing.Buy())
		{
			// Both totals grow by the same amount on each successful purchase, so repeated buys
			// add up.
			buyedPowerCores += wantedPowerCores;
			MainMenu.variables.powercores += wantedPowerCores;
		}
	}
	#endregion
}
