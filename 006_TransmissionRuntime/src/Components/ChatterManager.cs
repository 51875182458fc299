/*
 * Routes text to a chatter sub-station chosen by station frequency and channel number. Awake
 * gathers the ChatterStation children and sets the static Instance that SendMessage relies on. A
 * message sent to an unknown frequency or channel is dropped without error. Boats send on
 * frequency -1 and enemies on 1.
 */
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

using Discord.Runtime.Data;
using Discord.Runtime.Utilities.EntityUtilities;

using Transmission.Runtime.Data;

namespace Transmission.Runtime.Components
{
	public class ChatterManager : MonoBehaviour
	{
		public	Interval				MessageDecayRate;
		public	List<ChatterStation>	Stations;
		public	static	ChatterManager	Instance	{ get; private set; }
	
		public static void SendMessage(int station_frequency, int substation_channel, string text)
		{
			// The first station with a matching frequency wins, so duplicate frequencies shadow
			// the later ones.
			ChatterStation	station		=	Instance.Stations.FirstOrDefault(element => element.Frequency == station_frequency);
			if(station == null)
			{
				return;
			}
			
			ChatterSubStation	substation	=	station.SubStations.FirstOrDefault(element => element.Channel == substation_channel);
			
			if(substation != null)
			{
				substation.Publish(text);
			}
		}
		
		public ChatterSubStation GetChannel(int frequency, int channel)
		{
			// GetStation returns null when no station has that frequency.
			return	GetStation(frequency).SubStations.FirstOrDefault(element => element.Channel == channel);
		}
		public ChatterStation GetStation(int frequency)
		{
			return	Stations.FirstOrDefault(element => element.Frequency == frequency);
		}
		
		public void Awake()
		{
			Debug.Log("Chatter Manager::Waking Up");
			Stations		=	GetComponentsInChildren<ChatterStation>().ToList();
			Instance		=	this;
		}
	}
}
