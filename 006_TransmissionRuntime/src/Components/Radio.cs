/*
 * Acts as the player's radio, using the station and channel knobs to pick a chatter sub-station
 * and showing that sub-station's text every frame. Each switch flip becomes a command for a boat
 * or an enemy unit on the selected channel, and also adds detection, which decays over time. When
 * detection reaches 1 the operator is Dead, display and decay updates stop, and Died is signalled.
 * Awake wires the switch and knob events and sets Instance, which the knobs and switches check
 * before they accept clicks.
 */
using Discord.Runtime.Extensions.ListExtensions;
using Discord.Runtime.Extensions.ObjectExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Transmission.Runtime.Components
{
    public class Radio : MonoBehaviour
    {
        /// <summary>
        /// Assigned at the end of Awake. Knobs and switches read its State to ignore clicks once
        /// the operator is Dead.
        /// </summary>
        public static Radio Instance { get; private set; }
        public event EventHandler Died;

        public OperatorState State;
        public Color FriendlyColor;
        public Color EnemyColor;
        public TextMesh Text;
        public StationKnob StationDial;
        public SubStationKnob ChannelDial;
        public ChatterSubStation SetChannel;
        public Transform DetectionBar;
        /// <summary>
        /// Update keeps this between 0 and 1, and the bar's vertical scale follows it.
        /// </summary>
        public float DetectionLevel;
        public float DetectionDecay;

        public List<VerticalSwitch> Switches;

        public void AddDetection(float value)
        {
            if (DetectionLevel > 1f) { return; }

            DetectionLevel += value;
            // Below 1 the level only accumulates and Update redraws the bar. At 1 or more it is
            // clamped, the operator dies, and the bar is drawn here because Update stops once
            // Dead. Example: on the friendly station, four flips of switch 0 add 4 × 0.25 = 1.0
            // (ignoring decay).
            if (DetectionLevel < 1f) { return; }

            DetectionLevel = 1f;
            State = OperatorState.Dead;
            var scale = DetectionBar.localScale;
            scale.y = DetectionLevel;
            DetectionBar.localScale = scale;
            this.Raise(Died);
        }

        public void Awake()
        {
            Debug.Log("Radio::Waking Up");

            State = OperatorState.Active;

            Switches = GetComponentsInChildren<VerticalSwitch>()
                .ToList()
                .ToSortedList();

            foreach (var sw in Switches)
            {
                sw.Flipped += HandleSwitchFlipped;
            }

            StationDial = GetComponentInChildren<StationKnob>();
            StationDial.DialChanged += (object sender, EventArgs args) => HandleStationChanged();
            ChannelDial = GetComponentInChildren<SubStationKnob>();
            ChannelDial.DialChanged += (object sender, EventArgs args) => HandleChannelChanged();
            Instance = this;
        }
        public void Start()
        {
            Debug.Log("Radio::Starting");

            // Start runs after every Awake in the scene, so both dials already hold their starting
            // State.
            UpdateChannel();
        }
        private void HandleChannelChanged()
        {
            UpdateChannel();
        }
        private void HandleStationChanged()
        {
            UpdateColor();
            UpdateChannel();
        }

        public void Update()
        {
            // Escape is checked before the Dead test, so quitting still works after detection.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }

            if (State == OperatorState.Dead) { return; }

            // This includes the TextMesh on Text itself as well as its children.
            foreach (var mesh in Text.GetComponentsInChildren<TextMesh>())
            {
                mesh.text = SetChannel.Text;
            }

            DetectionLevel -= DetectionDecay * Time.deltaTime;
            // Example: level 0.3, decay 0.5 and a 0.016 s frame give 0.3 - 0.008 = 0.292.
            DetectionLevel = DetectionLevel > 1f ? 1f : DetectionLevel < 0f ? 0f : DetectionLevel;
            var scale = DetectionBar.localScale;
            scale.y = DetectionLevel;
            DetectionBar.localScale = scale;
        }
        public void UpdateChannel()
        {
            // The station State is -1 or 1 and the channel State is 0 to 3. Update reads Text from
            // the result every frame.
            SetChannel = ChatterManager.Instance.GetChannel(StationDial.State, ChannelDial.State);
        }
        private void UpdateColor()
        {
            // Station -1 is friendly; any other value uses the enemy colour.
            Text.color = StationDial.State == -1 
                ? FriendlyColor 
                : EnemyColor;
        }

        private void HandleSwitchFlipped(object sender, EventArgs args)
        {
            var switcher = (VerticalSwitch)sender;
            Debug.LogFormat("Radio::Handling Switch Flip::{0}", switcher.name);

            // Detection is added before the command, so a fatal flip still delivers its command.
            var mod = FindDetectionMod(switcher);
            AddDetection(mod);

            // if friendly
            if (StationDial.State == -1)
            {
                // Station -1 targets a boat on the selected channel; station 1 targets an enemy
                // unit.
                var boat = BoatManager.FindBoatOnChannel(ChannelDial.State);
                
                SendBoatCommand(boat, switcher.Index);
            }

            if (StationDial.State == 1)
            {
                var unit = EnemyManager.FindEnemyOnChannel(ChannelDial.State);

                SendUnitCommand(unit, switcher.Index);
            }
        }

        /// <summary>
        /// Command index 0 slows, 1 speeds up, 2 changes, 3 sends nothing; any other index throws.
        /// </summary>
        private void SendUnitCommand(EnemyUnit unit, int command_type)
        {
            if (unit == null) { return;}

            switch(command_type)
            {
                case 0:
                    unit.Slow();
                    break;
                case 1:
                    unit.Fast();
                    break;
                case 2:
                    unit.Change();
                    break;
                case 3:
                    break;
                default:
                    throw new NotImplementedException("unknown command sent");
            }
        }
        private void SendBoatCommand(Boat boat, int command_type)
        {
            // Uses the same mapping as SendUnitCommand, and a null boat is ignored.
            if (boat == null) { return; }

            switch (command_type)
            {
                case 0:
                    boat.Slow();
                    break;
                case 1:
                    boat.Fast();
                    break;
                case 2:
                    boat.Change();
                    break;
                case 3:
                    break;
                default:
                    throw new NotImplementedException("unknown command sent");
            }
        }
        private float FindDetectionMod(VerticalSwitch vertical_switch)
        {
            // Cost depends on the station. Friendly: switches 0-2 cost 0.25 and switch 3 costs
            // 0.05. Enemy: 0.65 and 0.8, so two enemy flips of switch 3 (1.6) are fatal. Other
            // indices throw.
            switch (vertical_switch.Index)
            {
                case 0:
                case 1:
                case 2:
                    return (StationDial.State == -1) ? 0.25f : 0.65f;
                case 3:
                    return (StationDial.State == -1) ? 0.05f : 0.8f;
                default:
                    throw new NotImplementedException("given switch type has no detection level");
            }
        }
    }
}
