/*
 * Empty marker component; BoatManager collects these as boat destinations.
 */
using UnityEngine;

namespace Transmission.Runtime.Components
{
	public class Landing : MonoBehaviour
	{

	}
}
