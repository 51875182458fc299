using System;
using System.IO;
using Xunit;

// The engine's state is one per process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Captures what is written to the console while it is in use.
    /// </summary>
    public sealed class ConsoleCapture : IDisposable
    {
        private readonly TextWriter original = Console.Out;
        private readonly StringWriter writer = new StringWriter();

        public ConsoleCapture() { Console.SetOut(writer); }

        public string Text => writer.ToString();

        public void Dispose() => Console.SetOut(original);
    }
}
