/*
 * Runs the invoice sample, creating and disposing the engine loader and the sample through nested
 * using blocks.
 */
using System;

namespace InvoiceProcessingAndTraining
{
    class Program
    {
        static void Main(string[] args)
        {
            using (var engineLoader = new SharedTools.EngineLoader())
            using (var recognitionSample = new InvoiceProcessingAndTrainingSample(engineLoader))
            {
                // Errors from the scenario print only their message, and disposal still follows.
                try
                {
                    recognitionSample.RunScenario();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}
