/*
 * Tests Process through Countdown, a subclass whose Step coroutine and Performing and Stopped
 * handlers all append to Seen, so the order of events can be compared as a list. Each test
 * performs, steps frames past or short of Step's one-second wait, then stops and steps again.
 */
using System.Collections;
using System.Collections.Generic;
using Discord.Flow;
using Discord.Runtime.Data;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class FlowTests
    {
        private sealed class Countdown : Process
        {
            public readonly List<string> Seen = new List<string>();

            public Countdown()
            {
                Performing += (sender, args) => Seen.Add("performing");
                Stopped += (sender, args) => Seen.Add("stopped");
            }

            protected override IEnumerator Step()
            {
                Seen.Add("step");
                yield return new WaitForSeconds(1f);
                Seen.Add("waited");
            }
        }

        [Fact]
        public void StepRunsOnItsOwnObjectAndEndsWithStop()
        {
            using (var console = new ConsoleCapture())
            {
                var process = new Countdown();
                // The host is looked up before Perform, so the test expects the constructor to
                // create it; after Stop and one more frame it must compare equal to null.
                var host = GameObject.Find("Process-Countdown");
                process.Perform();
                PlayerLoop.Run(1.1f, 0.1f);

                Assert.Equal(new[] { "performing", "step", "waited" }, process.Seen);

                process.Stop();
                PlayerLoop.Frame(0.1f);

                Assert.Equal(ServiceState.Complete, process.State);
                Assert.Equal("stopped", process.Seen[3]);
                Assert.True(host == null);
                Assert.Contains("[DEBUG]::", console.Text);
                Assert.Contains("::Created::Countdown", console.Text);
                Assert.Contains("::Performing::Countdown", console.Text);
                Assert.Contains("::Stopping::Countdown", console.Text);
            }
        }

        [Fact]
        public void StopEndsAStepThatIsStillWaiting()
        {
            var process = new Countdown();
            process.Perform();
            // Half a second stops inside the wait, with "waited" not yet reached.
            PlayerLoop.Run(0.5f, 0.1f);

            Assert.Equal(ServiceState.Off, process.State);

            process.Stop();
            // A full second more would pass the wait's end, so the absence of "waited" shows that
            // Stop ended the coroutine.
            PlayerLoop.Run(1f, 0.1f);

            Assert.Equal(new[] { "performing", "step", "stopped" }, process.Seen);
        }
    }
}
