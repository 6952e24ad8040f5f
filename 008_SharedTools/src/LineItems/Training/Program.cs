/*
 * Runs the training sample once; the nested using blocks close the sample's project before the
 * engine loader is disposed, and only the message of an exception from RunScenario is printed.
 */
using SharedTools;
using System;

namespace LineItems.Training
{
    class Program
    {
        static void Main(string[] args)
        {
            using (EngineLoader engineLoader = new EngineLoader())
            {
                using (LineItemsTrainingSample sample = new LineItemsTrainingSample(engineLoader))
                {
                    try
                    {
                        sample.RunScenario();
                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine(exc.Message);
                    }
                }
            }
        }
    }
}
