/*
 * Decides the outcome once and shows an end screen. On each LateUpdate until resolved, a Dead
 * operator means a loss. Otherwise, once no boat is Seeking, any boat Ashore means a win, and all
 * sunk means a loss. HandleResolve shows the backdrop and grows the chosen screen from zero scale
 * to full size.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using System.Linq;
using System.Collections;
using System.Collections.Generic;

using Discord.Runtime.Extensions.ObjectExtensions;

namespace Transmission.Runtime.Components
{
	public class GameManager : MonoBehaviour
	{
		public	bool	GameResolved;
		
		public	float	ScaleSpeed	=	1;
		public	GameObject		Back;
		public	GameObject		Win;
		public	GameObject		Lose;
		
		public void Awake()
		{
			GameResolved	=	false;
		}
		public void LateUpdate()
		{
			if(GameResolved)
			{
				return;
			}
			
			if(Radio.Instance.State == OperatorState.Dead)
			{
				GameResolved	=	true;
				StartCoroutine(HandleResolve(Lose));
				return;
			}
			
			List<Boat>		boats	=	BoatManager.Instance.Boats;
			
			// An empty Boats list skips this return, and the result is then Lose.
			if(boats.Any(element => element.State == BoatState.Seeking))
			{
				return;
			}
			
			bool		boat_landed	=	boats.Any(element => element.State == BoatState.Ashore);
			StartCoroutine(HandleResolve((boat_landed) ? Win : Lose));
			GameResolved	=	true;
		}
		
		private IEnumerator HandleResolve(GameObject screen)
		{
			Back.SetActive(true);
			screen.transform.localScale		=	new Vector3(0, 0, 1);
			screen.SetActive(true);
			// Grows by ScaleSpeed per second; at 1 this takes about one second. The final set
			// removes any overshoot.
			while(screen.transform.localScale.x < 1)
			{
				yield return 0;
				screen.transform.localScale	+=	new Vector3(Time.deltaTime, Time.deltaTime, 0) * ScaleSpeed;
			}
			screen.transform.localScale		=	new Vector3(1, 1, 1);
			yield return 0;
		}
		public void QuitGame()
		{
			Application.Quit();
		}
		public void Restart()
		{
			// Reloads build scene 1, the same scene MainMenu opens.
			SceneManager.LoadScene(1);
		}
	}
}
