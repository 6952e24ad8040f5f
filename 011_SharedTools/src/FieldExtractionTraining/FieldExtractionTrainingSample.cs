/*
 * Runs a before-and-after field extraction experiment on sample invoices. The constructor resolves
 * all sample paths, replaces the working directory with a fresh copy of the template project and
 * opens it. RunScenario recognizes one batch of every sample image and prints per-document counts
 * of filled fields. It then trains one field extraction batch per section variant using operator
 * feedback read from JSON, and recognizes and counts the same batch again. The opened project is
 * the shared state: it is created in the constructor, used by every step and closed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FCEngine;
using SharedTools;

namespace FieldExtractionTraining
{
    internal class FieldExtractionTrainingSample : IDisposable
    {
        private EngineTools engineTools;

        private string samplesFolder;

        // This is the template, paths which end with Configs. It contains all of the configuration including field
        // definitions, database processing settings.
        private const string ProjectSourceLocation = "SampleProjects\\FieldExtractionTraining\\OriginalProject";

        // This is the place, where the script copies the template project and trains it for use in the
        // scenario.
        private const string WorkingDirectory = "C#\\FieldExtractionTraining\\WorkingDir";

        private const string ProjectName = "FieldExtractionProject.fcproj";

        // Used to run recognition tests.
        private const string ImageLocation = "SampleImages\\FieldExtractionTraining";
        private const string AllImagesLocation = @"All";
        private const string TrainingImageLocation = @"Training";

        // feedback used to train the project
        private const string VerificationFeedbackLocation = "SampleData\\FieldExtractionTraining";
        private string[] imagePaths;
        private string[] verificationFiles;

        /// <summary>
        /// Each name must match both a subfolder under the Training image folder and a variant name
        /// reported by the engine, because Train looks up variantTrainingImages by variant.Name and
        /// a missing key throws.
        /// </summary>
        private string[] variantNames = { "PCF", "WinWill" };
        private Dictionary<string, string[]> variantTrainingImages;

        private const string WorkingBatchName = "WorkingBatch";
        private IProject project;

        public FieldExtractionTrainingSample(EngineLoader engineLoader)
        {
            // SetUpPaths has to run first because PrepareProject reads samplesFolder. engineTools
            // must exist before PrepareProject because the project is opened through
            // engineTools.Engine.
            SetUpPaths();

            engineTools = new EngineTools(engineLoader);
            PrepareProject();
        }

        public void RunScenario()
        {
            // Uses the project's first batch type; the same batch is recognized twice so the two
            // printouts compare like with like.
            IBatch workingBatch = engineTools.CreateBatch(project, project.BatchTypes[0], WorkingBatchName);
            engineTools.AddImages(workingBatch, imagePaths);

            engineTools.Recognize(workingBatch);

            PrintFieldExtractionStatistics(workingBatch);

            // Training changes the opened project, so the second Recognize on the unchanged batch
            // shows the effect of the feedback.
            Train();

            engineTools.Recognize(workingBatch);

            PrintFieldExtractionStatistics(workingBatch);
        }

        private void Train()
        {
            // Keyed by batch id. Every training batch below must have a matching feedback file, or
            // the indexer in the second loop throws KeyNotFoundException.
            Dictionary<int, VerificationFeedback> feedback = GetFeedback();

            ISectionDefinition section = project.DocumentDefinitions[0].Sections[0];
            var variants = engineTools.GetSectionVariants(section).AsReadOnly();

            // All variant batches are filled with images and recognized in this loop before any
            // feedback is applied. The second loop fetches each batch again with the same project,
            // section and record.
            foreach (Variant variant in variants)
            {
                IFieldsExtractionTrainingBatch trainingBatch = engineTools.GetOrCreateFieldExtractionTrainingBatch(project, section, variant.Record);
                engineTools.AddImages(trainingBatch, variantTrainingImages[variant.Name]);
                engineTools.RecognizeFieldExtractionBatch(trainingBatch);
            }

            foreach (Variant variant in variants)
            {
                IFieldsExtractionTrainingBatch trainingBatch = engineTools.GetOrCreateFieldExtractionTrainingBatch(project, section, variant.Record);
                engineTools.ApplyVerificationFeedback(trainingBatch, feedback[trainingBatch.Batch.Id]);
                engineTools.Train(trainingBatch);
            }
        }

        private Dictionary<int, VerificationFeedback> GetFeedback()
        {
            var result = new Dictionary<int, VerificationFeedback>();

            foreach (var filePath in verificationFiles)
            {
                var feedback = GetFeedbackFromFile(filePath);
                // The key is taken from the first feedback item, so an empty feedback file throws
                // on index 0. Two files with the same batch id make Dictionary.Add throw
                // ArgumentException.
                result.Add(feedback[0].BatchId, feedback);
            }

            return result;
        }

        private VerificationFeedback GetFeedbackFromFile(string fileName)
        {
            return VerificationFeedback.ReadFromJson(File.ReadAllText(fileName));
        }

        private void SetUpPaths()
        {
            samplesFolder = FceConfig.GetSamplesFolder();
            // Recognition and training batch
            string imageLocation = Path.Combine(samplesFolder, ImageLocation, AllImagesLocation);
            // Directory.GetFiles lists only top-level files, so images in subfolders are not
            // added, and a missing folder throws DirectoryNotFoundException.
            imagePaths = Directory.GetFiles(imageLocation);

            // This file contains a correct answer, feedback about how an operator instructed the engine to correct
            // the mistakes it made in the first batch.
            string verificationLocation = Path.Combine(samplesFolder, VerificationFeedbackLocation);
            verificationFiles = Directory.GetFiles(verificationLocation);

            variantTrainingImages = new Dictionary<string, string[]>();
            foreach (string variantName in variantNames)
            {
                variantTrainingImages[variantName] = Directory.GetFiles(Path.Combine(samplesFolder, ImageLocation, TrainingImageLocation, variantName));
            }
        }

        private void PrepareProject()
        {
            // Removes the previous run's copy recursively so the template is always copied into an
            // empty location.
            if (Directory.Exists(Path.Combine(samplesFolder, WorkingDirectory)))
            {
                Directory.Delete(Path.Combine(samplesFolder, WorkingDirectory), true);
            }

            string projectSourcePath = Path.Combine(samplesFolder, ProjectSourceLocation);
            // For example, this yields
            // samplesFolder\C#\FieldExtractionTraining\WorkingDir\ProjectCopy, with the .fcproj
            // file opened inside it.
            string projectCopy = Path.Combine(samplesFolder, Path.Combine(WorkingDirectory, "ProjectCopy"));
            ProjectHelper.CopyProject(projectSourcePath, projectCopy);
            project = engineTools.Engine.OpenProject(Path.Combine(projectCopy, ProjectName));
        }

        private void PrintFieldExtractionStatistics(IBatch batch)
        {
            Console.WriteLine("Counting the number of fields found in documents...");

            // The batch is opened only for the duration of the count and closed afterwards.
            batch.Open();
            foreach (IDocument document in batch.Documents)
            {
                int num = FieldHelper.CalculateFoundFieldsNumber(document);
                Console.WriteLine("Found {0} field(s).", num);
            }
            batch.Close();
        }

        public void Dispose()
        {
            // The null check and the reset make repeated Dispose calls a no-op after the first
            // close.
            if (project != null)
            {
                project.Close();
                project = null;
            }
        }
    }
}
