/*
 * Holds the enemy chatter line lists. The asset loads from Resources at Data/EnemyChatterData on
 * first access and is cached in a static field. The static helpers return a random moving or
 * waiting line; EnemyUnit formats moving lines containing "Moving" or "Heading" with a direction.
 */
using UnityEngine;
using System.Collections.Generic;

using Discord.Runtime.Extensions.ListExtensions;

namespace Transmission.Runtime.Data
{
	public class EnemyChatterData : ScriptableObject
	{
		public	List<string>	MovingChatter;
		public	List<string>	WaitingChatter;
		
		private	static	EnemyChatterData	_instance;
		public	static	EnemyChatterData	Instance	{ get	{ return	FindInstance(); }	}
		
		public static string RandomMovingChatter()
		{
			return	Instance.MovingChatter.GetRandom();
		}
		public static string RandomWaitingChatter()
		{
			return	Instance.WaitingChatter.GetRandom();
		}
		
		private	static	EnemyChatterData FindInstance()
		{
			return	(_instance != null)
				?	_instance
				:	_instance = Resources.Load<EnemyChatterData>("Data/EnemyChatterData");
		}
	}
}
