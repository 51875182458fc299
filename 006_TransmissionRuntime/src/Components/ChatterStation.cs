/*
 * Groups sub-stations under one Frequency. On Awake it gathers every ChatterSubStation on itself
 * and its children into SubStations.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Transmission.Runtime.Components
{
    public class ChatterStation : MonoBehaviour
    {
        public int Frequency;
        public List<ChatterSubStation> SubStations;

        public void Awake()
        {
            Debug.LogFormat("Chatter Station::Waking Up::{0}", Frequency);

            SubStations = GetComponentsInChildren<ChatterSubStation>().ToList();
        }
    }
}
