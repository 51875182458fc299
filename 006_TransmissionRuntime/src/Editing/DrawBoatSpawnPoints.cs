/*
 * Draws a sphere gizmo of Radius at every BoatSpawn child, inactive ones included. Inactive spawns
 * use the colour multiplied by grey so they look darker. The gizmo colour is reset to white
 * afterwards.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Transmission.Runtime.Components;

namespace Transmission.Runtime.Editing
{
	[ExecuteInEditMode]
	public class DrawBoatSpawnPoints : MonoBehaviour 
	{
		public	float	Radius	=	1;
		public	Color	Color	=	Color.green;
		
		public void OnDrawGizmos()
		{
			List<BoatSpawn> children	=	GetComponentsInChildren<BoatSpawn>(true).ToList();	
			foreach(BoatSpawn element in children)
			{
				Gizmos.color	=	(element.gameObject.activeInHierarchy) ? Color : Color * Color.grey;
				Gizmos.DrawSphere(element.transform.position, Radius);
			}
			Gizmos.color	=	Color.white;
		}
	}
}
