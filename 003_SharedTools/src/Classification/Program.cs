/*
 * Entry point: loads the engine, runs the classification scenario and prints the message of any
 * exception the scenario throws. The sample is disposed before the loader. Errors raised while
 * constructing the sample are not caught here.
 */
using FCEngine;
using SharedTools;
using System;

namespace Classification
{
    class Program
    {
        static void Main(string[] args)
        {
            using (var engineLoader = new SharedTools.EngineLoader()) {
                using (var classificationSample = new ClassificationSample(engineLoader)) {
                    try
                    {
                        classificationSample.RunScenario();
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(e.Message);
                    }
                }
            }
        }
    }
}
