using UnityEngine;
using System.Collections.Generic;

using Discord.Runtime.Extensions.ListExtensions;

namespace Transmission.Runtime.Data
{
	/// <summary>
	/// Holds the friendly chatter lists, loaded from Resources at Data/FriendlyChatterData on first
	/// access and cached after that. Journey-start lines are format strings whose {0} Boat.Start
	/// fills with the landing's name; the random lines are sent as is.
	/// </summary>
	public class FriendlyChatterData : ScriptableObject
	{
		public	List<string>	JourneyStart;
		public	List<string>	RandomChatter;
		
		private	static	FriendlyChatterData	_instance;
		public	static	FriendlyChatterData	Instance	{ get	{ return	FindInstance(); }	}
		
		public static string RandomJourneyStart()
		{
			return	Instance.JourneyStart.GetRandom();
		}
		public static string RandomChatterText()
		{
			return	Instance.RandomChatter.GetRandom();
		}
		
		private	static	FriendlyChatterData FindInstance()
		{
			return	(_instance != null)
				?	_instance
				:	_instance = Resources.Load<FriendlyChatterData>("Data/FriendlyChatterData");
		}
	}
}
