/*
 * Runs an NLP field-extraction training scenario from start to finish against a fresh copy of a
 * sample project. The constructor builds the model configs, resolves the samples folder, and
 * copies and opens the project. RunScenario adds a segmentation model and extraction models to the
 * first section of the first document definition. It then recognizes the training images, applies
 * ground-truth feedback, trains, and recognizes every file from the All folder in a new working
 * batch, printing found-field counts per document. Dispose closes the opened project.
 */
using FCEngine;
using SharedTools;
using System;
using System.Collections.Generic;
using System.IO;

namespace NlpTraining
{
    class NlpTrainingSample : IDisposable
    {
	    private EngineTools engineTools;
        private string samplesFolder;
        private IProject project;
        /// <summary>
        /// Each config names a source field and the result fields its model fills;
        /// SetUpSegmentationModel and SetUpExtractionModels pick entries by subclass.
        /// </summary>
        private List<NlpModelConfig> nlpModelsConfigs;

	    /// <summary>
	    /// The paths below are relative to samplesFolder; the working copy of the project goes to
	    /// WorkingDirectory\ProjectCopy.
	    /// </summary>
	    const string ProjectSourceLocation = @"SampleProjects\NlpTraining\OriginalLeaseNLP";
        const string WorkingDirectory = @"C#\NlpTraining\WorkingDir";
        const string ProjectName = @"OriginalLeaseNLP.fcproj";

        const string ImageLocation = @"SampleImages\NlpTraining";
        const string AllImagesLocation = "All";
        const string TrainingImageLocation = "Training";
        const string VerificationFeedbackLocation = @"SampleData\NlpTraining";
	    const string WorkingBatchName = "WorkingBatch";

        public NlpTrainingSample(EngineLoader engineLoader)
        { 
            engineTools = new EngineTools(engineLoader); 
			InitializeFieldsForTraining();
            // samplesFolder must be set before PrepareProject, which builds every path from it;
            // the configs are read later, in RunScenario.
            samplesFolder = FceConfig.GetSamplesFolder();
            PrepareProject();
        }

        private void InitializeFieldsForTraining()
	    {
            nlpModelsConfigs = new List<NlpModelConfig>();

            // The segmentation model splits "Document Section 1" into five segment fields; two of
            // those segments then serve as the source fields of the extraction configs below,
            // chaining segmentation into extraction.
            nlpModelsConfigs.Add(new SegmentationModelConfig(
                "Document Section 1",
                new string[] { "DefinitionsBSeg", "DefinitionsDSeg", "TermSeg", "RentASeg", "RentBSeg" }));

            nlpModelsConfigs.Add(new ExtractionModelConfig(
                "DefinitionsBSeg",
                new string[] { "SuiteNumber" }));

            nlpModelsConfigs.Add(new ExtractionModelConfig(
                "DefinitionsDSeg",
                new string[] { "LeaseCommencementDate", "LeaseExpirationDate" }));
	    }

        public void RunScenario()
        {
            // The NLP models must be in place and the definition valid before the training batch
            // is built from its first section.
            SetUpDocumentDefinition(project.DocumentDefinitions[0]);
            if (!project.DocumentDefinitions[0].IsValid)
            {
                throw new Exception("The document definition is invalid. This might mean that your license doesn't support NLP.");
            }

            IFieldsExtractionTrainingBatch trainingBatch = CreateAndSetUpTrainingBatch(project.DocumentDefinitions[0].Sections[0]);

            RecognizeImagesForTraining(trainingBatch);

            var groundTruth = GetLayoutMarkup();
            // groundTruth is keyed by batch id, so [0] looks up the feedback whose batch id is 0,
            // not the first entry; if that key is missing, KeyNotFoundException is thrown.
            engineTools.ApplyVerificationFeedbackWithMutiPageRegions(trainingBatch, groundTruth[0]);

            // Training uses the feedback just applied; the working batch is created only
            // afterwards, so it is recognized with the trained models.
            engineTools.Train(trainingBatch);
            IBatch workingBatch = engineTools.CreateBatch(project, WorkingBatchName);

            RecognizeWorkingImages(workingBatch);
            PrintRecognitionSummary(workingBatch);
        }

        private void SetUpDocumentDefinition(IDocumentDefinition documentDefinition)
        {
            try
            {
                // The definition is checked out for editing and checked back in only after both
                // model kinds are added; on any failure the checkout is undone and the exception
                // rethrown, so the definition is not left checked out.
                project.DocumentDefinitions.CheckOut(documentDefinition);
                ISectionDefinition sectionDefinition = documentDefinition.Sections[0];
                SetUpNlpModels(sectionDefinition);
                project.DocumentDefinitions.CheckIn(documentDefinition);
            }
            catch (Exception)
            {
                project.DocumentDefinitions.UndoCheckout(documentDefinition);
                throw;
            }
        }

        private void RecognizeWorkingImages(IBatch batch)
        {
            // Every file in the All folder, whatever its extension, goes into a single document of
            // the batch.
            var allImagesFolderPath = Path.Combine(samplesFolder, ImageLocation, AllImagesLocation);
            string[] workingSetPaths = Directory.GetFiles(allImagesFolderPath);

            engineTools.AddImagesAsOneDocument(batch, workingSetPaths);

            engineTools.Recognize(batch);
        }

        private void RecognizeImagesForTraining(IFieldsExtractionTrainingBatch trainingBatch)
        {
            string trainingImagesFolderPath = Path.Combine(samplesFolder, ImageLocation, TrainingImageLocation);
            string[] imagePaths = Directory.GetFiles(trainingImagesFolderPath);

            engineTools.AddImagesAsOneDocument(trainingBatch.Batch, imagePaths);

            // Images are added through the inner Batch, but recognition is run on the training
            // batch object itself.
            engineTools.Recognize(trainingBatch);
        }

        private void PrepareProject()
        {
            // Deleting the previous working directory recursively gives each run a fresh copy of
            // the original project, so models added by an earlier run are not already present when
            // SetUpDocumentDefinition adds them.
            if (Directory.Exists(Path.Combine(samplesFolder, WorkingDirectory)))
            {
                Directory.Delete(Path.Combine(samplesFolder, WorkingDirectory), true);
            }

            string originalProjectPath = Path.Combine(samplesFolder, ProjectSourceLocation);
            string workingProjectPath = Path.Combine(samplesFolder, Path.Combine(WorkingDirectory, "ProjectCopy"));
            ProjectHelper.CopyProject(originalProjectPath, workingProjectPath);
            project = engineTools.Engine.OpenProject(Path.Combine(workingProjectPath, ProjectName));
        }


        private void SetUpSegmentationModel(ISectionDefinition sectionDefinition)
        {
            ILanguage language = engineTools.Loader.Engine.PredefinedLanguages.FindLanguage("English");
            ISegmentationModel segmentationModel = sectionDefinition.NlpModels.SegmentationModelHandler.AddNewSegmentationModel("Segmentator", language);
            IFieldDefinitionsCollection resultFieldsCollection = engineTools.Loader.Engine.CreateFieldDefinitionsCollection();
            // Only the first SegmentationModelConfig is used; with none in the list, indexing [0]
            // throws ArgumentOutOfRangeException. Each result name is resolved by a depth-first
            // search of the section's fields, which returns null for a name it cannot find.
            var segmentationModelConfigs = nlpModelsConfigs.FindAll(config => config is SegmentationModelConfig);
            string[] resultFields = segmentationModelConfigs[0].ResultFields;

            foreach (var resultFieldName in resultFields)
            {
                IFieldDefinition resultFieldDefinition = FieldHelper.FindFieldDefinitionByName(sectionDefinition.Fields, resultFieldName);
                resultFieldsCollection.Add(resultFieldDefinition);
            }

            // The collection is assigned as a whole, only after it has been filled.
            segmentationModel.ResultFields = resultFieldsCollection;
        }

        private void SetUpExtractionModels(ISectionDefinition sectionDefinition)
        {
            ILanguage language = engineTools.Loader.Engine.PredefinedLanguages.FindLanguage("English");
            var extractionModelConfigs = nlpModelsConfigs.FindAll(config => config is ExtractionModelConfig);
            foreach (var config in extractionModelConfigs)
            {
                // Configs with an empty SourceField are skipped, and a null SourceField would
                // throw NullReferenceException here. Each model is named after its source field;
                // for example, "DefinitionsDSeg" gives a model of that name whose result fields
                // are LeaseCommencementDate and LeaseExpirationDate.
                if (config.SourceField.Length != 0)
                {
                    IFieldDefinition sourceField = FieldHelper.FindFieldDefinitionByName(sectionDefinition.Fields, config.SourceField);
                    IExtractionModel extractionModel = sectionDefinition.NlpModels.ExtractionModels.AddNew(config.SourceField, sourceField, language);
                    IFieldDefinitionsCollection resultFieldsCollection = engineTools.Loader.Engine.CreateFieldDefinitionsCollection();

                    string[] resultFields = config.ResultFields;
                    foreach (var resultFieldName in resultFields)
                    {
                        IFieldDefinition resultFieldDefinition = FieldHelper.FindFieldDefinitionByName(sectionDefinition.Fields, resultFieldName);
                        resultFieldsCollection.Add(resultFieldDefinition);
                    }

                    extractionModel.ResultFields = resultFieldsCollection;
                }
            }
        }

        private void SetUpNlpModels(ISectionDefinition sectionDefinition)
        {
            // Segmentation is set up first; the extraction configs take two of its result fields
            // as their source fields.
            SetUpSegmentationModel(sectionDefinition);
            SetUpExtractionModels(sectionDefinition);
        }

        private IFieldsExtractionTrainingBatch CreateAndSetUpTrainingBatch(ISectionDefinition sectionDefinition)
        {
            IFieldsExtractionTrainingBatch fieldsExtractionBatch = engineTools.GetOrCreateFieldExtractionTrainingBatch(project, sectionDefinition);
            // The flag is set right after the batch is fetched or created, before any images are
            // added to it or recognized.
            fieldsExtractionBatch.IsNlpTrainingBatch = true;

            return fieldsExtractionBatch;
        }

        private Dictionary<int, VerificationFeedback> GetLayoutMarkup()
        {
            // Every file in the feedback folder is parsed as verification feedback JSON; two files
            // with the same batch id make Dictionary.Add throw ArgumentException.
            string[] verificationFiles = Directory.GetFiles(Path.Combine(samplesFolder, VerificationFeedbackLocation));
            return FieldHelper.GetFeedback(verificationFiles);
        }

        private void PrintRecognitionSummary(IBatch workingBatch)
        {
			// The batch is opened to read its documents and closed after one count line per
			// document has been printed.
			workingBatch.Open();
			foreach (IDocument workingBatchDocument in workingBatch.Documents)
			{
				int foundFieldsCount = FieldHelper.CalculateFoundFieldsNumber(workingBatchDocument);
				Console.WriteLine($"Found fields count: {foundFieldsCount}");
			}
			workingBatch.Close();
        }

        public void Dispose()
        {
            // Closing once and clearing the reference makes any later Dispose call do nothing.
            if (project != null)
            {
                project.Close();
                project = null;
            }
        }
    }
}
