/*
 * Entry point that runs the sample once, prints only the message of an exception from RunScenario,
 * and disposes the sample when leaving the using block.
 */
using System;

namespace ParallelProcessingConsole
{
    class Program
    {
        static void Main(string[] args)
        {
            // The constructor runs outside the try, so a failure while copying the project is not
            // caught here.
            using (var scenario = new ParallelProcessingSample())
            {
                try
                {
                    scenario.RunScenario();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }
    }

}
