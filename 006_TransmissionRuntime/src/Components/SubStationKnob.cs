/*
 * Four-position channel selector. While the operator is Active, each click advances State by one,
 * rotates the dial a quarter turn, plays the click and signals DialChanged so Radio reselects the
 * channel.
 */
using Discord.Runtime.Extensions.ObjectExtensions;
using System;
using UnityEngine;

namespace Transmission.Runtime.Components
{
    public class SubStationKnob : MonoBehaviour
    {
        public int State;
        public Transform Dial;
        public AudioClip Audio;
        public AudioSource AudioSource;

        public event EventHandler DialChanged;

        public void Awake()
        {
            Debug.Log("Sub-Station Knob::Waking Up");

            AudioSource = gameObject.AddComponent<AudioSource>();
            AudioSource.loop = false;
            AudioSource.clip = Audio;

            State = 0;
        }
        public void OnMouseDown()
        {
            Debug.Log("Sub-Station Knob::Click");
            if (Radio.Instance.State != OperatorState.Active) { return; }

            TurnDial(1);
        }

        public void TurnDial(int direction)
        {
            State += direction;
            // Wraps a single step either way: 3 + 1 gives 0 and 0 - 1 gives 3.
            State = State > 3 ? 0 : State < 0 ? 3 : State;
            // Example: channel 2 turns the dial to -180°.
            Dial.localEulerAngles = new Vector3(0f, 0f, -State * 90f);
            AudioSource.Play();

            this.Raise(DialChanged);
        }
    }
}
