/*
 * Spawns enemy units on a waypoint network and tracks them for channel lookup. Awake gathers the
 * Waypoint children, makes a Unit-Root parent and sets Instance. Start creates three fast units
 * and one strong unit, each on its own randomly popped waypoint, so at least four waypoints are
 * needed. Each unit gets a free channel from 0–3 and a random neighbour of its spawn waypoint as
 * its first heading.
 */
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

using Discord.Runtime.Utilities.EntityUtilities;
using Discord.Runtime.Extensions.ListExtensions;

namespace Transmission.Runtime.Components
{
	public class EnemyManager : MonoBehaviour 
	{
		public	static	EnemyManager	Instance			{ get; private set; }
		public	List<Waypoint>			Waypoints			{ get; private set; }
		public	List<EnemyUnit>			Units				{ get; private set; }
		public	Transform				UnitRoot			{ get; private set; }
		
		public	GameObject				FastUnit;
		public	GameObject				StrongUnit;
		public	GameObject				WaterUnit;
		
		/// <summary>
		/// Returns null when no unit uses that channel.
		/// </summary>
		public static EnemyUnit FindEnemyOnChannel(int channel)
		{
			return	Instance.Units.FirstOrDefault(element => element.Channel == channel);
		}
		
		public void Awake()
		{
			Debug.Log("Enemy Manager::Waking Up");
			Waypoints	=	GetComponentsInChildren<Waypoint>().ToList();
			UnitRoot	=	GenerateTransform.Perform("Unit-Root", transform);
			Units		=	new List<EnemyUnit>();
			
			Instance	=	this;
		}
		public void Start()
		{
			Debug.Log("Enemy Manager::Starting");
			// Copied so PopRandom removes entries from the copy, not from Waypoints.
			List<Waypoint>	waypoints	=	new List<Waypoint>(Waypoints);
			// Each unit is added before the next is generated, so SelectChannel sees the earlier
			// channels and the four units end up holding 0–3 between them.
			Units.Add(GenerateUnit(FastUnit, waypoints.PopRandom()));
			Units.Add(GenerateUnit(FastUnit, waypoints.PopRandom()));
			Units.Add(GenerateUnit(FastUnit, waypoints.PopRandom()));
			Units.Add(GenerateUnit(StrongUnit, waypoints.PopRandom()));
		}
		
		private EnemyUnit GenerateUnit(GameObject prefab, Waypoint waypoint)
		{
			Vector3	position	=	waypoint.transform.position;
			// Units sit at depth 40, apart from boats at 50.
			position.z			=	40;
			
			GameObject	go		=	Instantiate(prefab);
			go.transform.parent		=	UnitRoot;
			go.transform.position	=	position;
			go.SetActive(true);
			
			EnemyUnit	unit	=	go.GetComponent<EnemyUnit>();
			unit.Channel	=	SelectChannel();
			// Previous starts at the spawn waypoint, so the first reversal goes back to it.
			unit.Next		=	waypoint.Targets.GetRandom();
			unit.Previous	=	waypoint;
			
			return	unit;
		}
		private int SelectChannel()
		{
			// Channels of listed units are removed, so each new unit takes one still free.
			List<int>	channels	=	new List<int>{ 0, 1, 2, 3 };
			foreach(EnemyUnit element in Units)
			{
				channels.Remove(element.Channel);
			}
			return	channels.GetRandom();
		}
	}
}
