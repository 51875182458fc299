/*
 * Empty marker component; BoatManager collects these children as spawn positions.
 */
using UnityEngine;

namespace Transmission.Runtime.Components
{
	public class BoatSpawn : MonoBehaviour
	{
	}
}
