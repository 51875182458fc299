/*
 * Two-position station selector. While the operator is Active, each click toggles State between 1
 * and -1, rotates the dial, plays the click and signals DialChanged, which Radio uses to recolour
 * its text and reselect the channel.
 */
using Discord.Runtime.Extensions.ObjectExtensions;
using System;
using UnityEngine;

namespace Transmission.Runtime.Components
{
    public class StationKnob : MonoBehaviour
    {
        public int State = 1;
        public Transform Dial;
        public AudioClip Audio;
        public AudioSource AudioSource;

        public event EventHandler DialChanged;

        public void Awake()
        {
            Debug.Log("Station Knob::Waking Up");

            AudioSource = gameObject.AddComponent<AudioSource>();
            AudioSource.loop = false;
            AudioSource.clip = Audio;

            // State starts at 1, so this first turn leaves the knob on -1, the friendly station.
            TurnDial();
        }
        public void OnMouseDown()
        {
            Debug.Log("Station-Knob::Click");

            if (Radio.Instance.State != OperatorState.Active) { return; }

            TurnDial();
        }

        public void TurnDial()
        {
            State = (State == -1) ? 1 : -1;
            // State 1 gives -45°; State -1 gives 45°.
            Dial.localEulerAngles = new Vector3(0f, 0f, -State * 45f);
            AudioSource.Play();

            this.Raise(DialChanged);
        }
    }
}
