/*
 * Lays out the track from pooled segments along z. On the first Update it picks a pool name from
 * game mode, level, boss and tutorial, places segments every duzinaElementa and moves the static
 * pozicijaZaPrikazivanjeSledecegElementa forward. Later, NapravinovuTuru pulls one segment at
 * whatever position the caller set. Past 7200 metres in modes 2 or 3, one "blendLevel" segment
 * comes next, then "lavalevels".
 */
using UnityEngine;

public class GradjenjeNivoa : MonoBehaviour
{
	//objekat za gradjenje segmenata
	public Transform Pecina;
	public Transform IzabraniNivo;
	public float izabraniNivoVarijabla;
	public Transform NivoElement;
	
	public static int brojPrikazanihElemenata = 4;
	
	
	/// <summary>
	/// Start sets this to 139.5, so the initializer value here is never used for layout.
	/// </summary>
	public static float duzinaElementa = 138.61426f;
	public static float pozicijaZaPrikazivanjeSledecegElementa;

	public bool start = true;
	
	private string segmenti = "levels";
	
	public static bool poceliLavaNivoi;
	
	private bool ukljucenBackView;
	
	private PlayerCtrl pc;
	private MissionControl mc;
	
	public bool lavaScene;
	
	// Use this for initialization
	void Start ()
	{
		pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
		mc = pc.transform.GetComponent<MissionControl>();
		
		start = true;
		// The statics are reset here so a new scene starts again from offset 0.
		brojPrikazanihElemenata = 4;
		duzinaElementa = 139.5f;
		pozicijaZaPrikazivanjeSledecegElementa = 0f;
		
		ukljucenBackView = false;
		
		poceliLavaNivoi = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// poceliLavaNivoi makes the blend switch happen only once.
		if(poceliLavaNivoi == false)
		if(pc.brojPredjenihMetara > 7200)
		{
			if((MainMenu.gameMode == 2 || MainMenu.gameMode == 3))
			{
				segmenti = "blendLevel";
				poceliLavaNivoi = true;
			}				
		}
		
		
		if(pc.KameraPozadi == true)
			ukljucenBackView = true;
		else
			ukljucenBackView = false;
		
		// Later checks override earlier ones. Mode 1 at level 11 with a boss gets "lavalevels":
		// neither boss check (< 11, > 11) matches level 11.
		if(start == true)
		{
			segmenti = "levels";
			if(MainMenu.level>10 && MainMenu.gameMode == 1)
			{
				segmenti = "lava" + segmenti;
			}
			
			if(MainMenu.gameMode == 3 || MainMenu.gameMode == 2 || (MainMenu.gameMode == 1 && MainMenu.level <= 10))
			{
				segmenti = "levels";
			}
			
			if(mc.bossInScene && MainMenu.level < 11)
			{
				segmenti = "level1";
			}
			if(mc.bossInScene && MainMenu.level > 11)
			{
				segmenti = "lavalevel1";
			}
			
			
			
			NivoElement = PullManager.GetPull(segmenti).PullObject(new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + pozicijaZaPrikazivanjeSledecegElementa), Vector3.zero, false).transform;
			// With 4 segments of 139.5 they sit at 0, 139.5, 279 and 418.5, and the position ends
			// at 558.
			pozicijaZaPrikazivanjeSledecegElementa = pozicijaZaPrikazivanjeSledecegElementa + duzinaElementa;
			
			if(MainMenu.tutorial)
			{
				segmenti = "level1";
			}
			if(MainMenu.gameMode == 1 && pc.campaignMode == 1 && MainMenu.level <= 10)
			{
				segmenti = "levelsTime";
			}
			// Level 11 matches neither time pool, so it keeps the name chosen earlier.
			if(MainMenu.gameMode == 1 && pc.campaignMode == 1 && MainMenu.level > 11)
			{
				segmenti = "lavalevelsTime";
			}
			for (int i=1; i<brojPrikazanihElemenata; i++)
			{
				NivoElement = PullManager.GetPull(segmenti).PullObject(new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + pozicijaZaPrikazivanjeSledecegElementa), Vector3.zero, true).transform;
				pozicijaZaPrikazivanjeSledecegElementa = pozicijaZaPrikazivanjeSledecegElementa + duzinaElementa;
			}
			start = false;
		}
		
		
	}
	
	
	public void NapravinovuTuru()
	{
		NivoElement = PullManager.GetPull(segmenti).PullObject(new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + pozicijaZaPrikazivanjeSledecegElementa), Vector3.zero, true).transform;
		
		// This runs after the pull, so exactly one "blendLevel" segment is placed before the lava
		// pool takes over.
		if(segmenti == "blendLevel")
		{	
			segmenti = "lavalevels";
		}
		
	}

}
