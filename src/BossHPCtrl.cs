using UnityEngine;

/// <summary>
/// Hides both boss health bars once the player has fallen or the game is over.
/// </summary>
public class BossHPCtrl : MonoBehaviour
{
    public GameObject prednjiHP;
	public GameObject zadnjiHP;
	
	private PlayerCtrl pc;
	
	// Use this for initialization
	void Start () 
	{
			pc = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerCtrl>();
			
			zadnjiHP.SetActive(false);
			prednjiHP.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(pc.paoJe || pc.gameOver)
		{
			zadnjiHP.SetActive(false);
			prednjiHP.SetActive(false);
		}
	}
}
