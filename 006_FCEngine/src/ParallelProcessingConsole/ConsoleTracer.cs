/*
 * Implements the pool's tracer interface by writing each message, formatted when arguments are
 * given, straight to the console.
 */
using System;
using EnginesPool;

namespace ParallelProcessingConsole
{
    public class ConsoleTracer : ITracer
    {
        public void WriteLine(string message) { Console.WriteLine(message); }
        public void WriteLine(string format, params object[] arg) { Console.WriteLine(String.Format(format, arg)); }
    }
}
