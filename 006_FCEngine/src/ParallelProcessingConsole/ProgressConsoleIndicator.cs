/*
 * Reports progress on the console by adding a fixed percentage per processed chunk, computed once
 * from the source size and chunk size.
 */
using System;
using EnginesPool;
using System.Threading;

namespace ParallelProcessingConsole
{
    public class ProgressConsoleIndicator : IProgressIndicator
    {
        int stepPercent = 0;
        int currentPercent = 0;

        public ProgressConsoleIndicator(int sourceSpace, int chunkSize)
        {
            // Integer division truncates: 10 items in chunks of 3 gives 30 per chunk, and a source
            // size of zero throws.
            stepPercent = chunkSize * 100 / sourceSpace;
        }

        public void OnChunkProcessed()
        {
            Interlocked.Add(ref currentPercent, stepPercent);
            // The shown value is capped at 100, since a last partial chunk still adds a full step.
            Console.WriteLine("Processed: {0}%", (currentPercent <= 100 ? currentPercent:100));
        }
    }

}
