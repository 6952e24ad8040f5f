/*
 * Creates the engine loader and the sample in nested using blocks, so the sample closes its
 * project before the loader is disposed. Only scenario failures are caught and printed as their
 * message; constructor failures propagate.
 */
using System;
using SharedTools;

namespace FieldExtractionTraining
{
    class Program
    {
        static void Main(string[] args)
        {
            using (EngineLoader engineLoader = new EngineLoader())
            {
                using (FieldExtractionTrainingSample sample = new FieldExtractionTrainingSample(engineLoader))
                {
                    try
                    {
                        sample.RunScenario();
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
            }
        }
    }
}
