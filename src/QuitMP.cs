/*
 * Clicking this object adds MainMenu.makeABet to gold and loads scene 0.
 */
using UnityEngine;

public class QuitMP : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
		
		}

		void OnMouseDown ()
		{
				MainMenu.variables.gold += MainMenu.makeABet;
				Application.LoadLevel (0);

		}
}
