/*
 * Draws a menu at a virtual resolution of 1280x720, scaled to the screen: a background, then six
 * top tabs. The tab chosen by pritisnuta_gornja is drawn as an inverted texture; each other tab is
 * a button that plays menuSound and selects that tab.
 */
using UnityEngine;

public class Gam3ngine : MonoBehaviour {
	
	public AudioClip menuSound;
	public Texture[] gornji;
	public Texture[] gornjiInv;
	public Texture[] donji;
	public Texture[] donjiInv;
	public int pritisnuta_gornja;
	public int faza;

	// Use this for initialization
	void Start () 
	{
		pritisnuta_gornja = 0;
		faza = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	private float native_width;
private float native_height;
private float rx;
private float ry;
	
public Texture pozadina;

	void OnGUI()
	{
	
		native_width = 1280;
	   native_height = 720;
	  
	    // On a 1920x1080 screen rx = ry = 1.5, so every rect below uses 1280x720 coordinates and
	    // the matrix stretches it.
	    rx = Screen.width/ native_width; 
	    ry = Screen.height/ native_height; 
	   GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),  Quaternion.identity,   new Vector3(rx,ry,1));

		GUI.backgroundColor = new Color (0,0,0,0);
		
		GUI.DrawTexture(new Rect(0, 0, 1280, 720), pozadina);
		
		// gornji and gornjiInv each need at least six entries.
		for(int i=0; i<6; i++)
		{	
			if(i!=pritisnuta_gornja)
			{		
				// x = 30 + i·85 places tab 0 at 30 and tab 5 at 455, each 74 wide.
				if(GUI.Button(new Rect((30+(i*85)),10, 74, 70), gornji[i]))
				{
					GetComponent<AudioSource>().PlayOneShot(menuSound);
					pritisnuta_gornja = i;
				}
			}else{
				GUI.DrawTexture(new Rect((30+(i*85)),10, 74, 70), gornjiInv[i]);
			}
		}
	}
}
