/*
 * Entry point that runs the NLP training sample once and prints only the message of any exception
 * RunScenario throws.
 */
using SharedTools;
using System;

namespace NlpTraining
{
    class Program
    {
        static void Main(string[] args)
        {
            using (EngineLoader engineLoader = new EngineLoader())
            {
                // The nested using closes the sample's project before the engine loader is
                // disposed.
                using (NlpTrainingSample sample = new NlpTrainingSample(engineLoader))
                {
                    try
                    {
                        sample.RunScenario();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
        }
    }
}
