/*
 * Checks the static Log facade by capturing console output and subscribing to its MessageSent
 * event: each message goes to both, with the tag and timestamp only on the console line and the
 * bare formatted text in the event.
 */
using System.Collections.Generic;
using Discord.Logging;
using Xunit;

namespace Tests
{
    public class LoggingTests
    {
        [Fact]
        public void DebugWritesTaggedTimeStampedLineAndRaisesBareText()
        {
            var sent = new List<MessageArgs>();
            System.EventHandler<MessageArgs> handler = (sender, args) => sent.Add(args);
            Log.MessageSent += handler;

            using (var console = new ConsoleCapture())
            {
                Log.Debug("Created::{0}", "Step");
                Log.Message("plain {0}", 1);
                // Unsubscribing before the asserts stops the static event from feeding this test's
                // list when later logging happens.
                Log.MessageSent -= handler;

                // TrimEnd drops the final newline so no empty last entry appears; each line is
                // trimmed again to remove a carriage return where line endings are \r\n.
                var lines = console.Text.TrimEnd().Split('\n');
                Assert.Matches(@"^\[DEBUG\]::\d\d/\d\d/\d{4} \d\d:\d\d:\d\d::Created::Step$", lines[0].TrimEnd());
                Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d::plain 1$", lines[1].TrimEnd());
            }

            Assert.Equal(MessageType.Debug, sent[0].Type);
            Assert.Equal("Created::Step", sent[0].Message);
            Assert.Equal(MessageType.Info, sent[1].Type);
            Assert.Equal("plain 1", sent[1].Message);
        }

        [Fact]
        public void ErrorAndWarningCarryTheirTags()
        {
            using (var console = new ConsoleCapture())
            {
                Log.Error("bad");
                Log.Warning("odd");

                Assert.Contains("###ERROR::", console.Text);
                Assert.Contains("!!!Warning", console.Text);
            }
        }

        [Fact]
        public void FormatWithTooFewArgumentsSendsAndWritesNothing()
        {
            int sent = 0;
            System.EventHandler<MessageArgs> handler = (sender, args) => sent++;
            Log.MessageSent += handler;

            using (var console = new ConsoleCapture())
            {
                // Formatting fails before anything is written or raised, so a bad pattern leaves
                // both the console and the event untouched.
                Assert.Throws<System.FormatException>(() => Log.Message("{0} {1}", 1));
                Log.MessageSent -= handler;

                Assert.Equal("", console.Text);
            }

            Assert.Equal(0, sent);
        }
    }
}
