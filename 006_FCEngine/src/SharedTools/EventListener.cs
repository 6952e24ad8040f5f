using System;
using FCEngine;

namespace SharedTools
{
    /// <summary>
    /// Prints the progress and messages of a long operation while it lives.
    /// </summary>
    public class EventListener : IDisposable
    {
        /// <summary>
        /// The source is kept so that Dispose removes the handlers from the same object.
        /// </summary>
        private IProcessingEvents_Event events;

        public EventListener(IProcessingEvents_Event events)
        {
            this.events = events;
            events.OnProgress += OnProgress;
            events.OnMessage += OnMessage;
            events.OnWarning += OnWarning;
            events.OnError += OnError;
        }

        /// <summary>
        /// shouldTerminate is left unchanged, so listening never stops the operation.
        /// </summary>
        private void OnProgress(int processedPercent, ref bool shouldTerminate)
        {
            Console.WriteLine("Progress: {0}%", processedPercent);
        }

        private void OnMessage(string message)
        {
            Console.WriteLine(message);
        }

        private void OnWarning(string message)
        {
            Console.WriteLine("Warning: " + message);
        }

        private void OnError(string message)
        {
            Console.WriteLine("Error: " + message);
        }

        public void Dispose()
        {
            // Clearing the field after unsubscribing makes a second Dispose do nothing.
            if (events != null)
            {
                // Until these are removed, the source keeps delegates to this listener and goes on
                // calling it.
                events.OnProgress -= OnProgress;
                events.OnMessage -= OnMessage;
                events.OnWarning -= OnWarning;
                events.OnError -= OnError;
                events = null;
            }
        }
    }
}
