using System;
using System.Linq;
using Discord.Graphics.Components.MeshComponents;
using Discord.Runtime.Data;
using Transmission.Runtime.Components;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game's scripts in the example's scenes, stepped through the stand-in's loop.
    /// </summary>
    public class GameTests
    {
        private const float FrameTime = 1f / 30f;

        private static void Load(int index)
        {
            // scenesInBuild is static and outlives each test, so it is filled only once.
            if (SceneManager.scenesInBuild.Count == 0) SceneManager.scenesInBuild.AddRange(Scenes.InBuild);

            // LoadScene only marks the scene as pending; the frame below builds it after
            // LateUpdate, so its behaviours are woken but have not run Start until the next frame.
            SceneManager.LoadScene(index);
            PlayerLoop.Frame(FrameTime);
        }

        /// <summary>
        /// The game scene, woken but not started, with its patrols' waypoints far from the boats.
        /// </summary>
        private static void LoadQuietGame()
        {
            Load(1);
            // The waypoints are moved before any Start runs in the new scene.
            foreach (var waypoint in EnemyManager.Instance.Waypoints) waypoint.transform.position += new Vector3(0, 100, 0);
        }

        private static void Click(string name)
        {
            // PlayerLoop.Click only marks the target; its OnMouseDown runs in the frame stepped
            // here, and the button counts as down for that frame only.
            PlayerLoop.Click(GameObject.Find(name));
            PlayerLoop.Frame(FrameTime);
        }

        private static void Play(float seconds) => PlayerLoop.Run(seconds, FrameTime);

        private static string ChannelText(int frequency, int channel) => ChatterManager.Instance.GetChannel(frequency, channel).Text;

        /// <summary>
        /// Each pass clicks the knob and steps a frame; the channel dial wraps from 3 back to 0, as
        /// the knob test shows.
        /// </summary>
        private static void SelectChannel(int channel)
        {
            while (Radio.Instance.ChannelDial.State != channel) Click("Channel Knob");
        }

        [Fact]
        public void MenuPulsesThePhoneAndAKeyOrAClickLoadsTheGame()
        {
            Load(0);
            var phone = GameObject.Find("Phone");
            // Both extremes start at 1, so the range checks pass only if the phone's scale
            // actually dips below and rises above 1 within the 30 frames, one second of play.
            float smallest = 1f, largest = 1f;
            for (int frame = 0; frame < 30; frame++)
            {
                PlayerLoop.Frame(FrameTime);
                smallest = Math.Min(smallest, phone.transform.localScale.x);
                largest = Math.Max(largest, phone.transform.localScale.x);
            }

            Assert.InRange(smallest, 0.98f, 0.985f);
            Assert.InRange(largest, 1.01f, 1.015f);
            Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);

            PlayerLoop.Press(KeyCode.Space);
            // The key is down during this frame, and the load it triggers completes at the end of
            // the same frame, so the build index is already 1.
            PlayerLoop.Frame(FrameTime);

            Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
            Assert.NotNull(GameObject.Find("Radio"));

            Load(0);
            // After returning to the menu, a click on the phone must load the game just as a key
            // does.
            Click("Phone");

            Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        }

        [Fact]
        public void BoatsSpawnUpToMaxBoatsOnFreeChannelsAndAnnounceTheirLanding()
        {
            LoadQuietGame();
            // Equal bounds give one boat each second, so counts by time are exact.
            BoatManager.Instance.SpawnTime = new Interval(1f, 1f);
            Play(2.5f);

            Assert.Equal(3, BoatManager.Instance.Boats.Count);

            Play(3f);
            var boats = BoatManager.Instance.Boats;

            // After 5.5 s the count is four, not five, with each channel 0 to 3 used by one boat.
            Assert.Equal(4, boats.Count);
            Assert.Equal(new[] { 0, 1, 2, 3 }, boats.Select(x => x.Channel).OrderBy(x => x));
            // Station -1 is the friendly one; each boat's channel text must name the boat's
            // landing target.
            Assert.All(boats, boat => Assert.Contains(boat.Target.name, ChannelText(-1, boat.Channel)));
        }

        [Fact]
        public void BoatChattersAndLandsAndTheRoundIsWon()
        {
            LoadQuietGame();
            var prefab = BoatManager.Instance.Prefab.GetComponent<Boat>();
            prefab.SpeedRange = new Interval(10f, 10f);
            prefab.MessageRate = new Interval(0.5f, 0.5f);
            PlayerLoop.Frame(FrameTime);
            var boat = BoatManager.Instance.Boats[0];
            Play(0.6f);

            // By 0.6 s the text on the boat's channel no longer names its target, while the boat
            // is still seeking.
            Assert.DoesNotContain(boat.Target.name, ChannelText(-1, boat.Channel));
            Assert.Equal(BoatState.Seeking, boat.State);

            Play(6f);

            Assert.Equal(BoatState.Ashore, boat.State);
            // Exact equality: the landed boat is expected to sit on its target's position.
            Assert.Equal(boat.Target.position, boat.transform.position);
            Assert.Equal(1f, GameObject.Find("Win").transform.localScale.x);
            Assert.Null(GameObject.Find("Lose"));
        }

        [Fact]
        public void PatrolsWalkTheGraphPauseAndChatterFromDistinctStarts()
        {
            Load(1);
            foreach (var prefab in new[] { EnemyManager.Instance.FastUnit, EnemyManager.Instance.StrongUnit })
                prefab.GetComponent<EnemyUnit>().MovingSendDelay = new Interval(0.3f, 0.3f);
            // Two frames: the first runs Start, and the test reads the units only after the
            // second.
            PlayerLoop.Frame(FrameTime);
            PlayerLoop.Frame(FrameTime);
            var units = EnemyManager.Instance.Units;
            var waypoints = EnemyManager.Instance.Waypoints;

            Assert.Equal(4, units.Select(x => x.Channel).Distinct().Count());
            // Each unit is matched to a waypoint by x and y only, and the four units must stand on
            // four different waypoints.
            Assert.Equal(4, units.Select(x => waypoints.First(w => w.transform.position.x == x.transform.position.x && w.transform.position.y == x.transform.position.y)).Distinct().Count());
            Assert.Equal(3, units.Count(x => x.name == "Fast Unit(Clone)"));
            Assert.All(units, unit => Assert.Equal(unit.Collider.radius, unit.RangeMarker.GetComponent<HexagonMesh>().Size));
            Assert.All(units, unit => Assert.Equal(unit.transform, unit.RangeMarker.parent));

            bool waited = false;
            // Six hundred frames are twenty seconds; waited accumulates because a unit may be
            // Waiting for only a few frames.
            for (int frame = 0; frame < 600; frame++)
            {
                PlayerLoop.Frame(FrameTime);
                waited |= units.Any(x => x.State == UnitState.Waiting);
            }

            Assert.True(waited);
            Assert.All(units, unit => Assert.Contains(unit.Next, unit.Previous.Targets));
            // No channel text may still hold a "{0}" placeholder, and at least one patrol must
            // have sent something.
            Assert.All(units, unit => Assert.DoesNotContain("{0}", ChannelText(1, unit.Channel)));
            Assert.Contains(units, unit => ChannelText(1, unit.Channel).Length > 0);
        }

        [Fact]
        public void PatrolSinksTheSeekingBoatItOverlapsAndTheRoundIsLost()
        {
            LoadQuietGame();
            // A 100 s spawn time leaves only the first boat for the test.
            BoatManager.Instance.SpawnTime = new Interval(100f, 100f);
            PlayerLoop.Frame(FrameTime);
            var boat = BoatManager.Instance.Boats[0];
            // The unit is placed one unit to the side of the boat, and the overlap is found in the
            // next frame.
            EnemyManager.Instance.Units[0].transform.position = boat.transform.position + new Vector3(1f, 0f, 0f);
            PlayerLoop.Frame(FrameTime);

            Assert.Equal(BoatState.Sunk, boat.State);
            // The sunk boat's collider is gone after that frame's deferred destroy, so it can no
            // longer be hit.
            Assert.Null(boat.GetComponent<BoxCollider2D>());
            Assert.False(boat.NormalSprite.activeSelf);

            Play(1f);

            // After a second, the third step of the sink sequence is showing.
            Assert.True(boat.SinkSequence[2].activeSelf);
            Assert.NotNull(GameObject.Find("Lose"));
            Assert.Null(GameObject.Find("Win"));
        }

        [Fact]
        public void LandedBoatsAreNotSunkAndOneLandingWinsTheRound()
        {
            LoadQuietGame();
            BoatManager.Instance.SpawnTime = new Interval(0.1f, 0.1f);
            Play(0.5f);
            // ToList copies the boats, so killing them cannot change the list the test indexes.
            var boats = BoatManager.Instance.Boats.ToList();
            boats[0].Kill();
            // The second boat is placed on its target, and the next frame lands it before a unit
            // is moved onto it.
            boats[1].transform.position = boats[1].Target.position;
            PlayerLoop.Frame(FrameTime);
            EnemyManager.Instance.Units[0].transform.position = boats[1].transform.position;
            // The remaining boats are killed after the landing; Win must still appear.
            foreach (var boat in boats.Skip(2)) boat.Kill();
            PlayerLoop.Frame(FrameTime);

            Assert.Equal(BoatState.Ashore, boats[1].State);
            Assert.NotNull(GameObject.Find("Win"));
        }

        [Fact]
        public void KnobsTuneStationAndChannelAndTheTextShowsTheChannelUntilItDecays()
        {
            Load(1);
            ChatterManager.Instance.MessageDecayRate = new Interval(1f, 1f);
            PlayerLoop.Frame(FrameTime);
            var radio = Radio.Instance;

            // Station -1 is shown in the friendly colour with the station dial at 45 degrees;
            // clicking switches to station 1, the enemy colour and -45 degrees.
            Assert.Equal((-1, radio.FriendlyColor), (radio.StationDial.State, radio.Text.color));
            Assert.Equal(Quaternion.Euler(0, 0, 45), radio.StationDial.Dial.localRotation);

            Click("Station Knob");

            Assert.Equal((1, radio.EnemyColor), (radio.StationDial.State, radio.Text.color));
            Assert.Equal(Quaternion.Euler(0, 0, -45), radio.StationDial.Dial.localRotation);

            Click("Station Knob");
            SelectChannel(3);

            // Channel 3 at -270 degrees fits a quarter turn back per channel from 0.
            Assert.Equal(Quaternion.Euler(0, 0, -270), radio.ChannelDial.Dial.localRotation);

            Click("Channel Knob");

            Assert.Equal(0, radio.ChannelDial.State);

            SelectChannel(2);
            ChatterManager.SendMessage(-1, 2, "Test message");
            // The message appears on the radio text only after a frame is stepped.
            PlayerLoop.Frame(FrameTime);

            Assert.Equal("Test message", radio.Text.text);

            // The older message's decay is stopped, so the newer text outlives it.
            Play(0.6f);
            ChatterManager.SendMessage(-1, 2, "Newer message");
            Play(0.6f);

            // With a one-second decay, the first message would clear at 1.2 s, yet the newer one,
            // sent at 0.6 s, is still showing.
            Assert.Equal("Newer message", radio.Text.text);

            Play(0.5f);

            // 1.1 s after it was sent, the newer message has decayed as well.
            Assert.Equal("", radio.Text.text);
        }

        [Fact]
        public void SwitchesCommandTheBoatOnTheChannelAndSpringBack()
        {
            LoadQuietGame();
            // An extra frame runs Start so that a boat exists.
            PlayerLoop.Frame(FrameTime);
            var radio = Radio.Instance;
            var boat = BoatManager.Instance.Boats[0];
            var landing = boat.Target;
            SelectChannel(boat.Channel);
            Click("Fast Switch");
            // Two clicks on the fast switch are expected to give about twice the speed and about a
            // quarter of the detection meter, with the lever down at -0.5.
            Click("Fast Switch");

            Assert.InRange(boat.SpeedMod, 1.75f, 1.95f);
            Assert.InRange(radio.DetectionLevel, 0.24f, 0.25f);
            Assert.Equal(-0.5f, GameObject.Find("Fast Switch").GetComponent<VerticalSwitch>().SwitchSprite.localPosition.y);

            Click("Slow Switch");
            Click("Change Switch");

            Assert.InRange(boat.SpeedMod, 0.8f, 1.45f);
            // The change switch must give the boat a different landing target.
            Assert.NotEqual(landing, boat.Target);
            Assert.InRange(radio.DetectionLevel, 0.73f, 0.75f);

            Play(3.1f);

            // After 3.1 s every switch has sprung back to Normal with its lever at 0.5, and the
            // meter has decayed a little.
            Assert.All(radio.Switches, x => Assert.Equal((SwitchState.Normal, 0.5f), (x.State, x.SwitchSprite.localPosition.y)));
            Assert.InRange(radio.DetectionLevel, 0.67f, 0.69f);
        }

        [Fact]
        public void FourthSwitchOnlyRaisesTheDetectionLevel()
        {
            LoadQuietGame();
            PlayerLoop.Frame(FrameTime);
            var radio = Radio.Instance;
            var fourth = new GameObject("Fourth Switch");
            fourth.transform.parent = radio.transform;
            var vertical_switch = fourth.AddComponent<VerticalSwitch>();
            // Index 3 is past the three built-in switches; ResetTime and the lever are set by hand
            // before Awake.
            vertical_switch.Index = 3;
            vertical_switch.ResetTime = new Interval(2f, 3f);
            vertical_switch.SwitchSprite = new GameObject("Lever").transform;
            // Awake is called again so the radio picks up the switch added at run time.
            radio.Awake();
            var boat = BoatManager.Instance.Boats[0];
            var landing = boat.Target;
            SelectChannel(boat.Channel);
            Click("Fourth Switch");

            // On a boat the fourth switch leaves speed and target unchanged, and only the
            // detection meter rises.
            Assert.Equal((1f, landing), (boat.SpeedMod, boat.Target));
            Assert.InRange(radio.DetectionLevel, 0.04f, 0.05f);

            Play(3.1f);
            Click("Station Knob");
            var unit = EnemyManager.FindEnemyOnChannel(radio.ChannelDial.State);
            Click("Fourth Switch");

            // On a patrol it likewise leaves speed and command state alone.
            Assert.Equal((1f, false), (unit.SpeedMod, unit.ExecutingCommand));
            Assert.InRange(radio.DetectionLevel, 0.79f, 0.8f);
        }

        [Fact]
        public void SwitchesCommandThePatrolOnTheChannelOneCommandAtATime()
        {
            Load(1);
            PlayerLoop.Frame(FrameTime);
            Click("Station Knob");
            var unit = EnemyManager.FindEnemyOnChannel(Radio.Instance.ChannelDial.State);
            Click("Slow Switch");
            // The fast click comes while the slow command is still running, so the speed stays
            // slow and the meter fills.
            Click("Fast Switch");

            Assert.InRange(unit.SpeedMod, 0.05f, 0.15f);
            Assert.True(unit.ExecutingCommand);
            Assert.Equal(1, Radio.Instance.DetectionLevel);
            Assert.Equal(OperatorState.Dead, Radio.Instance.State);

            Play(5.1f);

            // After 5.1 s the command has ended and the speed is back to 1.
            Assert.Equal((1f, false), (unit.SpeedMod, unit.ExecutingCommand));
        }

        [Fact]
        public void ChangeTurnsThePatrolBackToWhereItCameFromOneCommandAtATime()
        {
            Load(1);
            PlayerLoop.Frame(FrameTime);
            PlayerLoop.Frame(FrameTime);
            var unit = EnemyManager.FindEnemyOnChannel(Radio.Instance.ChannelDial.State);
            // The unit's start waypoint is found by x and y only, before it has moved.
            var start = EnemyManager.Instance.Waypoints.First(w => w.transform.position.x == unit.transform.position.x && w.transform.position.y == unit.transform.position.y);
            var heading = unit.Next;
            Click("Station Knob");
            Play(1f);
            float away = (start.transform.position - unit.transform.position).magnitude;
            Click("Change Switch");

            // Change swaps the unit's legs, so it heads back to where it started and is marked as
            // executing a command.
            Assert.Equal((start, heading, true), (unit.Next, unit.Previous, unit.ExecutingCommand));
            // The other patrols, turned back and forth with the lock lifted each time.
            foreach (var other in EnemyManager.Instance.Units.Where(x => x != unit))
            {
                // Four swaps, an even number, must return each patrol's legs to where they began;
                // clearing ExecutingCommand each time lets every Change take effect.
                for (int turn = 0; turn < 4; turn++)
                {
                    var legs = (other.Previous, other.Next);
                    other.ExecutingCommand = false;
                    other.Change();
                    Assert.Equal(legs, (other.Next, other.Previous));
                }
            }

            Play(0.5f);

            Assert.True((start.transform.position - unit.transform.position).magnitude < away);

            // The switch is still down, so the next command comes as the radio sends it.
            unit.Change();

            Assert.Equal(start, unit.Next);
        }

        [Fact]
        public void FullMeterKillsTheOperatorWhoseInputIsThenIgnored()
        {
            Load(1);
            PlayerLoop.Frame(FrameTime);
            var radio = Radio.Instance;
            bool died = false;
            radio.Died += (sender, args) => died = true;
            // 0.9 decays to between 0.87 and 0.89 over one second.
            radio.AddDetection(0.9f);
            Play(1f);

            Assert.InRange(radio.DetectionLevel, 0.87f, 0.89f);

            // Adding 0.5 to about 0.88 is expected to cap at 1, fill the bar, kill the operator
            // and raise Died.
            radio.AddDetection(0.5f);

            Assert.Equal((1f, 1f, OperatorState.Dead, true), (radio.DetectionLevel, radio.DetectionBar.localScale.y, radio.State, died));

            Click("Station Knob");
            Click("Slow Switch");
            // After death, the knob and switch clicks must change nothing.
            Play(0.1f);

            Assert.Equal(-1, radio.StationDial.State);
            Assert.Equal(SwitchState.Normal, radio.Switches[0].State);
            Assert.Equal(1f, radio.DetectionLevel);
            Assert.NotNull(GameObject.Find("Lose"));
        }

        [Fact]
        public void DetectionDecaysToZeroAndNoLower()
        {
            Load(1);
            PlayerLoop.Frame(FrameTime);
            Radio.Instance.AddDetection(0.1f);
            Play(6f);

            // Exact zero: the meter must stop at 0 rather than go negative.
            Assert.Equal(0f, Radio.Instance.DetectionLevel);
        }

        [Fact]
        public void ResultScreenGrowsInRestartsAndQuits()
        {
            Load(1);
            PlayerLoop.Frame(FrameTime);
            var radio = Radio.Instance;
            radio.AddDetection(1f);
            // Two frames into the loss, the result screen is only part grown.
            PlayerLoop.Frame(FrameTime);
            PlayerLoop.Frame(FrameTime);
            var lose = GameObject.Find("Lose");

            Assert.InRange(lose.transform.localScale.x, 0.01f, 0.99f);
            Assert.True(GameObject.Find("Back").activeSelf);

            Play(1f);

            Assert.Equal(1f, lose.transform.localScale.x);

            int quits = 0;
            Action quit = () => quits++;
            // Application.quitting is static, so the handler is removed at the end to keep later
            // tests unaffected.
            Application.quitting += quit;
            Click("Quit");
            PlayerLoop.Press(KeyCode.Escape);
            // The Quit click and the Escape key each quit once, making two in all.
            PlayerLoop.Frame(FrameTime);
            Click("Restart");
            // Restart reloads the game scene, so a new radio replaces the old one.
            PlayerLoop.Frame(FrameTime);
            Application.quitting -= quit;

            Assert.Equal(2, quits);
            Assert.NotSame(radio, Radio.Instance);
            Assert.Equal(OperatorState.Active, Radio.Instance.State);
            Assert.Null(GameObject.Find("Lose"));
        }

        [Fact]
        public void BoatAndPatrolSpeedModifiersStayInBounds()
        {
            LoadQuietGame();
            PlayerLoop.Frame(FrameTime);
            var boat = BoatManager.Instance.Boats[0];
            var unit = EnemyManager.Instance.Units[0];

            for (int i = 0; i < 10; i++) boat.Fast();
            // Ten calls each way must stop at 4 and 0.05.
            Assert.Equal(4f, boat.SpeedMod);

            for (int i = 0; i < 10; i++) boat.Slow();
            Assert.Equal(0.05f, boat.SpeedMod);

            unit.Fast();
            Assert.InRange(unit.SpeedMod, 1.75f, 1.95f);
        }

        [Fact]
        public void GizmosDrawSpawnPointsAndWaypointLinks()
        {
            // No frame is stepped; DrawGizmos reaches every woken, active behaviour without Start
            // having run.
            Load(1);

            using (var console = new ConsoleCapture())
            {
                PlayerLoop.DrawGizmos();
                var lines = console.Text.Split('\n');

                // Three green spheres with x at -14 and fourteen magenta links are expected.
                Assert.Equal(3, lines.Count(x => x.StartsWith("DrawSphere") && x.Contains("(-14.00,") && x.Contains("RGBA(0.000, 1.000, 0.000")));
                Assert.Equal(14, lines.Count(x => x.StartsWith("DrawLine") && x.Contains("RGBA(1.000, 0.000, 1.000")));
                Assert.Contains(lines, x => x.StartsWith("DrawLine (-6.00, 5.00, 0.00) (0.00, 5.00, 0.00)"));
            }
        }
    }
}
