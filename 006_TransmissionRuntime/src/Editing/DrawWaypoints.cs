/*
 * Draws a line from every Waypoint child, active or not, to each of its targets, showing the
 * network the units travel. Waypoints with no target list are skipped.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Transmission.Runtime.Components;

namespace Transmission.Runtime.Editing
{
	[ExecuteInEditMode]
	public class DrawWaypoints : MonoBehaviour 
	{
		public	Color	ConnectionColor	=	Color.magenta;
		
		public void OnDrawGizmos()
		{
			List<Waypoint> children	=	GetComponentsInChildren<Waypoint>(true).ToList();	
			foreach(Waypoint element in children)
			{
				if(element.Targets == null)
				{
					continue;
				}
				foreach(Waypoint target in element.Targets)
				{
					Debug.DrawLine(element.transform.position, target.transform.position, ConnectionColor);
				}
			}
		}
	}
}
