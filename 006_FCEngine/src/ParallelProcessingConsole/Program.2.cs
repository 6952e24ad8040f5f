/*
 * Entry point that reads the configuration names, initializes the engine and runs training, and
 * prints any exception that escapes as a single console line.
 */
using FCEngine;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ParallelProcessingConsole
{
    class Program
    {
        static async Task Main(string[] args)
        {
            try
            {
                Console.WriteLine("=== ENGINE TRAINING STARTED. ===");

                // 이름 설정 (Edit_Document_FileOpen 방식)
                string[] config_names;
                // Each line of project_config.txt becomes one configuration name, blank lines
                // included, and a missing file throws before the engine is touched.
                config_names = File.ReadAllLines(EngineConfig.GetDocumentNameList());

                // 1. 엔진 초기화 및 배치 준비
                EngineLoader engineLoader = null;
                Engine engine = null;
                EngineWrapper engineWrapper = null;
                IFieldsExtractionTrainingBatches batches = null;

                // The null locals are passed by ref so InitializeEngine can assign them, and they
                // are used only after it returns.
                EngineConfig.InitializeEngine(ref engineLoader, ref engine, ref engineWrapper, ref batches);

                // 2. 훈련 수행
                EngineConfig.FieldExtractionTraining(engine, engineWrapper, batches, config_names);

                Console.WriteLine("=== ENGINE TRAINING FINISHED. ===");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[CRITICAL] Program Failed: {ex.Message}");
            }
        }
    }
}
