/*
 * One of the radio's command switches. A click while the operator is Active flips it: the sprite
 * moves to FlippedPosition, the click plays, and Flipped is signalled, which Radio turns into
 * detection and a command. A coroutine then waits a random time from ResetTime, moves the sprite
 * back to NormalPosition, replays the click and signals Reset. While the switch is flipped, clicks
 * and Flip calls do nothing, so it fires at most once per reset cycle.
 */
using Discord.Runtime.Data;
using Discord.Runtime.Extensions.ObjectExtensions;
using System;
using System.Collections;
using Transmission.Runtime.Extensions;
using UnityEngine;

namespace Transmission.Runtime.Components
{
    public class VerticalSwitch : MonoBehaviour, IComparable
    {
        public SwitchState State;
        public AudioSource AudioSource { get; private set; }
        /// <summary>
        /// Radio maps 0-3 to commands and detection costs; any other value makes its handlers
        /// throw.
        /// </summary>
        public int Index;
        public float NormalPosition;
        public float FlippedPosition;
        public Interval ResetTime;
        public Transform SwitchSprite;
        public AudioClip ClickAudio;

        public event EventHandler Flipped;
        public event EventHandler Reset;

        public void Awake()
        {
            State = SwitchState.Normal;
            AudioSource = this.AddAudio(ClickAudio);
        }
        public void OnMouseDown()
        {
            Debug.LogFormat("Switch::{0}::Click", name);

            if (Radio.Instance.State != OperatorState.Active) { return; }

            if (State == SwitchState.Normal)
            {
                Flip();
            }
        }
        public void Flip()
        {
            if (State == SwitchState.Flipped) { return; }

            Debug.LogFormat("Switch::Flip::{0}", name);

            AudioSource.Play();
            State = SwitchState.Flipped;
            var pos = SwitchSprite.localPosition;
            pos.y = FlippedPosition;
            SwitchSprite.localPosition = pos;
            StartCoroutine(DelayedReset());

            this.Raise(Flipped);
        }
        private IEnumerator DelayedReset()
        {
            yield return new WaitForSeconds(ResetTime.GetRandom());
            Debug.LogFormat("Switch::Reset::{0}", this.name);

            AudioSource.Play();
            State = SwitchState.Normal;
            var pos = SwitchSprite.localPosition;
            pos.y = NormalPosition;
            SwitchSprite.localPosition = pos;

            this.Raise(Reset);
        }

        public int CompareTo(object obj)
        {
            // Switches are ordered by Index; null sorts first and non-switches throw.
            if (obj == null) return 1;

            var otherSwitch = obj as VerticalSwitch;
            if (otherSwitch != null)
            {
                return Index.CompareTo(otherSwitch.Index);
            }
            else
            {
                throw new ArgumentException("Object is not a switch");
            }
        }
    }
}
