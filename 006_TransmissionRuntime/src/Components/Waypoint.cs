/*
 * Node in a waypoint graph, listing the waypoints reachable from it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Transmission.Runtime.Components
{
    public class Waypoint : MonoBehaviour
    {
        public List<Waypoint> Targets;
    }
}
