/*
 * Holds the relative paths used by the training run and the two steps that use them.
 * InitializeEngine fills the caller's loader, engine, wrapper and batch collection through ref
 * parameters. FieldExtractionTraining then walks each configuration name, adds data set records to
 * that one shared batch collection, saves it, trains and exports a preprocessor. Because the
 * batches are never cleared, each training pass also covers every record added for earlier names.
 */
using FCEngine;
using System;
using System.Linq;

namespace ParallelProcessingConsole
{
    public static class EngineConfig
    {
        /// <summary>
        /// BaseDir and SaveDir hold the same folder, and all these paths are relative, so they
        /// resolve against the process's current working directory.
        /// </summary>
        private static readonly string BaseDir = @"../../DataSets/save/";
        private static readonly string SaveDir = @"../../DataSets/save/";

        private static readonly string LicenseDir = @"../../DataSets/license/YOUR_LICENSE_KEY.lic";
        private static readonly string TrainingDir = @"../../DataSets/train/prefix_preprocessor_training.fce";

        public static string GetBaseDir() => BaseDir;
        /// <summary>
        /// This yields the prefix ../../DataSets/save/prefix, and callers append a configuration
        /// name to it with no separator.
        /// </summary>
        public static string GetNameDir() => BaseDir + "prefix";
        public static string GetSaveDir() => SaveDir + "save.fce";

        public static string GetLicenseDir() => LicenseDir;
        public static string GetDocumentNameList() => BaseDir + @"project_config.txt";
        public static string GetTrainingDir() => TrainingDir;

        // --- FreeCapture SDK 초기화 로직 ---
        public static void InitializeEngine(
            ref EngineLoader engineLoader,
            ref Engine engine,
            ref EngineWrapper engineWrapper,
            ref IFieldsExtractionTrainingBatches batches)
        {
            // 1. 로더 생성
            Console.WriteLine("1. CreateEngineLoader");
            engineLoader = new EngineLoader();

            // 3. 엔진 로드
            Console.WriteLine("3. GetEngine");
            // The cast assumes the loader returns an Engine object, and the wrapper built from the
            // loader and the engine is reused later to look up data sets.
            engine = (Engine)engineLoader.GetEngine();
            engineWrapper = new EngineWrapper(engineLoader, engine);

            Console.WriteLine("4. SetSystem Settings");
            engine.MessagesLanguage = MessagesLanguageEnum.melKorean;

            Console.WriteLine("5. Open Document");
            Console.WriteLine("6. CreateFieldsExtractionTrainingBatches");
            // This must run after GetEngine, because the batch collection is created by the loaded
            // engine.
            batches = engine.CreateFieldsExtractionTrainingBatches();
        }

        public static void FieldExtractionTraining(Engine engine, EngineWrapper engineWrapper, IFieldsExtractionTrainingBatches batches, string[] config_names)
        {
            // [지도학습] Train Fields Extraction

            // 훈련 학습 세팅
            ISectionDefinition section = null;
            IDataSetTableRecord rec = null;

            foreach (var config_name in config_names)
            {
                try
                {
                    Console.WriteLine($"Training set... ({config_name})");

                    // For a configuration name a, this gives ../../DataSets/save/prefixa.fcx.
                    string PrefixDir = GetNameDir() + config_name + ".fcx";

                    IDocument doc = engine.OpenDocument(PrefixDir);
                    Console.WriteLine($"doc.Id: {doc.DocumentDefinition.Id}, doc.Pages.Count(): {doc.Pages.Count}");

                    // Train : Training Preprocessor
                    IDataSet ds = engineWrapper.FindDataSet(doc, "train", "train");
                    int total_table_rows_num = ds.TableRecords.Count;

                    // The doc_param field of the first record names the section that is used for
                    // every record of this data set.
                    rec = ds.TableRecords[0];
                    string section_name = rec["doc_param"];

                    section = doc.DocumentDefinition.Sections[section_name];

                    // 마지막 레코드 제외 마지막은 검증용
                    for (int record_index = 0; record_index < total_table_rows_num - 1; record_index++)
                    {
                        rec = ds.TableRecords[record_index];

                        // The loop bound of the count minus one keeps the last record out for
                        // checking: with 5 records, indices 0 to 3 are added, and with 1 record
                        // none are added.
                        batches.AddNew(section, rec);

                        Console.WriteLine($"batches.count={batches.Count}, rec={rec}, section_name={section_name}");
                    }

                    SaveBatchFile(batches, $"{EngineConfig.SaveDir}{config_name}.fcs");

                    doc.Close(false);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"[CRITICAL] Program Failed: {ex.Message}");
                }
                finally
                {
                    // This runs even when the try block failed, so training and the batch save go
                    // ahead with whatever batches exist so far. An exception thrown here is not
                    // caught in this method, so it ends the loop and reaches the handler in Main.
                    EngineTrain(engine, batches);
                    SaveBatchFile(batches, $"{EngineConfig.SaveDir}{config_name}.fcs");

                    Console.Title = "AML Engine";
                }
            }
        }

        /// <summary>
        /// Trains on the whole shared batch collection, then exports the preprocessor in
        /// transferable correction-only mode with the text correction data embedded. The export
        /// always goes to the same training path.
        /// </summary>
        static void EngineTrain(Engine engine, IFieldsExtractionTrainingBatches batches)
        {
            Console.WriteLine("7. RunBatch");
            Console.WriteLine($"Fields Extraction Training... Batches: {batches.Count}");
            FieldsExtractionTrainer trainer = new FieldsExtractionTrainer(engine);
            trainer.Train(batches);

            Console.WriteLine("9. Export preprocessor");

            // Save preprocessor
            ExportPreprocessorParam ps = new ExportPreprocessorParam("");
            ps.Mode = ExportPreprocessorModeEnum.epmTransferableCorrectionOnly;
            ps.EmbedTextCorrectionData = true;

            engine.ExportDocumentPreprocessor(GetTrainingDir(), ps);
        }

        static void SaveBatchFile(IFieldsExtractionTrainingBatches batches, string path, bool verbose = true)
        {
            // A null collection or a blank path makes the save return without doing anything
            // instead of raising an error.
            if (batches == null || string.IsNullOrWhiteSpace(path)) return;
            batches.Save(path);
        }
    }
}
