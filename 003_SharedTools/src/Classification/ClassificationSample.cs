/*
 * Runs a classification walkthrough on a copied sample project. The constructor copies the project
 * into a fresh working directory and opens it. RunScenario then builds and trains a classifier,
 * recognizes unsorted images and copies each one into a folder named after its detected class.
 * Every step uses the shared project field, which is opened only in PrepareProject, so
 * construction must finish before RunScenario. The classes come from the variants of the first
 * section of the first document definition, and that same section later supplies the VariantId
 * field used for sorting.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Collections.Generic;
using FCEngine;
using SharedTools;

namespace Classification
{
    /// <summary>
    /// Shows how to use the classification capability.
    /// </summary>
    class ClassificationSample : System.IDisposable
    {
        /// <summary>
        /// Created from the loader before PrepareProject runs, because PrepareProject opens the
        /// project through its Engine.
        /// </summary>
        EngineTools engineTools;
        string samplesFolder;

        /// <summary>
        /// Opened in PrepareProject and closed and cleared in Dispose.
        /// </summary>
        IProject project;

        private const string ProjectSourceLocation = @"SampleProjects\Classification\OriginalProject";
        private const string WorkingDirectory = @"C#\Classification\WorkingDir";

        private const string ProjectName = "Classification.fcproj";
        private const string ImageLocation = @"SampleImages\Classification";

        private const string AllImagesLocation = "All";
        private const string TrainingImageLocation = "Training";

        public ClassificationSample(EngineLoader engineLoader)
        {
            // Both fields must be set before PrepareProject, which needs the engine and the
            // samples root.
            engineTools = new EngineTools(engineLoader);
            samplesFolder = FceConfig.GetSamplesFolder();
            PrepareProject();
        }

        /// <summary>
        /// A scenario that shows how to create a classification training batch, how to mark up the desired section 
        /// labels and how to fire a classifying.
        /// </summary> 
        public void RunScenario()
        {
            // The training batch has to exist first, because the batch type built below refers to
            // it as its classifier source.
            var classificationTrainingBatch = engineTools.CreateClassificationTrainingBatch(project, "ClassificationTrainingBatch");
            // Only the full-text recognition settings of these new params are taken; they are
            // passed on to the batch type.
            var recognitionParams = project.CreateBatchTypeParams().FullTextRecognitionParams;
            recognitionParams.Languages = "English";
            var batchType = CreateBatchTypeForClassification(project, "BatchType", classificationTrainingBatch, recognitionParams);

            // Classes and labelled images must be in place before training, and training must come
            // before the working batch is recognized with this batch type.
            SetUpClassificationTrainingBatch(classificationTrainingBatch);
            TrainClassifier(classificationTrainingBatch);

            var workingBatch = engineTools.CreateBatch(project, batchType, "WorkingBatch");
            RecognizeWorkingImages(workingBatch);
            PutImagesIntoFolders(workingBatch);          
        }

        /// <summary>
        /// Builds a batch type that classifies with the given training batch and recognizes with
        /// the given settings, then adds it to the project under the given name.
        /// </summary>
        private IBatchType CreateBatchTypeForClassification(IProject project, string batchTypeName, IClassificationTrainingBatch classificationTrainingBatch, IFullTextRecognitionParams recognitionParams)
        {
            System.Console.WriteLine("Creating a batch type and configure it for using the classification training...");

            var batchTypeParams = project.CreateBatchTypeParams();
            batchTypeParams.UseClassifier = true;
            batchTypeParams.ClassificationBatch = classificationTrainingBatch;
            batchTypeParams.FullTextRecognitionParams = recognitionParams;

            return project.BatchTypes.AddNew(batchTypeName, batchTypeParams);
        }

        /// <summary>
        /// Sets up the classification training batch.
        /// Creates classes for classifying and sets links between classes and sections.
        /// Links training images to created classes and sets training state for each image.
        /// </summary>
        private void SetUpClassificationTrainingBatch(IClassificationTrainingBatch classificationTrainingBatch)
        {
            // The same training batch, viewed as a plain batch so that it can be opened and given
            // images.
            var batch = classificationTrainingBatch.AsBatch;
            var pageClasses = classificationTrainingBatch.Classes;
            // Each variant of this section becomes one class, so the number of classes equals the
            // number of variants.
            var sectionDefinitionToLink = project.DocumentDefinitions[0].Sections[0];
            ReadOnlyCollection<Variant> sectionVariants = engineTools.GetSectionVariants(sectionDefinitionToLink).AsReadOnly();
            // Training images are expected under Training\<variant name>, one subfolder per
            // variant.
            string formImagesLocation = Path.Combine(samplesFolder, ImageLocation, TrainingImageLocation);

            // The batch stays open for the whole loop because images are added and documents are
            // looked up inside it.
            batch.Open();
            foreach (Variant variant in sectionVariants)
            {
                IPageClass pageClass = CreatePageClass(pageClasses, sectionDefinitionToLink, variant);

                // Add images to the batch and retrieve added document ids.
                string formPath = Path.Combine(formImagesLocation, variant.Name);
                // The returned ids are used to find just the documents added for this variant.
                int[] addedDocumentIds = engineTools.AddImagesToOpenBatch(batch, Directory.GetFiles(formPath));

                LinkImagesToClass(batch, addedDocumentIds, pageClass);
                // Each class is split on its own, so every variant keeps roughly the same
                // training-to-testing ratio.
                SplitDocumentsIntoTrainingAndTesting(batch, addedDocumentIds);
            }
            batch.Close();
        }

        /// <summary>
        /// Marks every page of each listed document as a sample of the given class.
        /// </summary>
        private void LinkImagesToClass(IBatch batch, int [] documentIdsBelongedToClass, IPageClass pageClass)
        {
            System.Console.WriteLine($"Linking images to a class \"{pageClass.Name}\"...");

            foreach (int documentId in documentIdsBelongedToClass)
            {
                var document = batch.Documents.FindById(documentId).AsClassificationTrainingDocument;
                var pages = document.ClassificationTrainingPages;

                // For one page document.
                foreach (IClassificationTrainingPage page in document.ClassificationTrainingPages)
                {
                    page.ReferenceClass = pageClass;
                }
            }
        }

        /// <summary>
        /// Marks the first floor(75%) of the documents as training data and the rest as testing
        /// data.
        /// </summary>
        private void SplitDocumentsIntoTrainingAndTesting(IBatch batch, int[] documentIdsBelongedToClass)
        {
            System.Console.WriteLine("MarkUp documents as for training or for testing...");

            // For example, 5 ids give floor(3.75) = 3 training and 2 testing, 4 ids give 3 and 1,
            // and a single id gives floor(0.75) = 0, so that document is used only for testing.
            double countDocumentsForTraining = Math.Floor(documentIdsBelongedToClass.Length * 0.75);
            foreach (int documentId in documentIdsBelongedToClass)
            {
                var document = batch.Documents.FindById(documentId).AsClassificationTrainingDocument;
                // The counter is a whole number stored as a double, so the comparison with zero is
                // exact.
                if (countDocumentsForTraining != 0)
                {
                    document.TrainingState = DocumentTrainingStateEnum.DTS_ForTraining;
                    --countDocumentsForTraining;
                }
                else
                {
                    document.TrainingState = DocumentTrainingStateEnum.DTS_ForTesting;
                }
            }
        }

        /// <summary>
        /// Trains inside a CheckOut/CheckIn pair. The using declaration keeps the event listener
        /// attached until the method returns, after CheckIn.
        /// </summary>
        private void TrainClassifier(IClassificationTrainingBatch classificationTrainingBatch)
        {
            IClassificationTrainer classificationTrainer = classificationTrainingBatch.ClassificationTrainer;
            using EventListener _ = new(classificationTrainer as IProcessingEvents_Event);
            classificationTrainer.CheckOut();
            CreateModel(classificationTrainer);
            classificationTrainer.CheckIn();
        }

        private void CreateModel(IClassificationTrainer classificationTrainer)
        {
            ITrainingResults trainingResults = classificationTrainer.Train();
            ITrainingResult currentResults = trainingResults.CurrentResults;
            ITrainingResult candidateResults = trainingResults.CandidateResults;
        }

        /// <summary>
        /// Names the class after the variant and links it to the section as a first-page role,
        /// passing the variant's record.
        /// </summary>
        private IPageClass CreatePageClass(IPageClasses pageClasses, ISectionDefinition sectionDefinitionToLink, Variant variant)
        {
            System.Console.WriteLine($"Creating the class \"{variant.Name}\"...");
            IPageClass pageClass = pageClasses.AddNew(variant.Name);
            pageClass.LinksToSections.AddNew(sectionDefinitionToLink, PageRoleEnum.PR_FirstPage, variant.Record);
            return pageClass;
        }

        /// <summary>
        /// Puts images into separate folders names with classes where they belong to 
        /// </summary>
        private void PutImagesIntoFolders(IBatch workingBatch)
        {
            // Same section as in training, so the variant ids found here match the trained
            // classes.
            var sectionDefinition = project.DocumentDefinitions[0].Sections[0];
            List<Variant> sectionVariants = engineTools.GetSectionVariants(sectionDefinition);

            System.Console.WriteLine("Sorting test images into separate folders based on their classes...");

            workingBatch.Open();
            int sortedDocCounter = 0;
            foreach (IDocument document in workingBatch.Documents)
            {
                // The document is opened so its pages and field values can be read, and closed
                // again after its pages are copied.
                document.Open(true);
                foreach (IPage page in document.Pages)
                {
                    // The value comes from the document, not the page, so every page of one
                    // document goes to the same folder.
                    string currentDocVariantId = FieldHelper.GetTextFieldValue(document, sectionDefinition.Name + "\\VariantId");
                    // Find returns null when no variant has this id, and such a page is skipped.
                    Variant currentDocVariant = sectionVariants.Find(x => x.VariantId == currentDocVariantId);
                    if (currentDocVariant == null)
                    {
                        continue;
                    }
                    // The folder is named <section>_<variant> inside the working directory, which
                    // PrepareProject empties at startup.
                    string variantFolder = Path.Combine(samplesFolder, WorkingDirectory, sectionDefinition.Name + "_" + currentDocVariant.Name);
                    string destinationPath = Path.Combine(variantFolder, Path.GetFileName(page.OriginalImagePath));

                    Directory.CreateDirectory(variantFolder);
                    // Overwrite is on, so a file that has the same name is replaced and does not
                    // throw.
                    File.Copy(page.OriginalImagePath, destinationPath, true);
                }

                
                document.Close(true);
                // Integer percentage after each document; for example, the first of 3 documents
                // prints 1*100/3 = 33.
                int progressPercentage = ++sortedDocCounter * 100 / workingBatch.Documents.Count;
                System.Console.WriteLine($"Sorting progress: {progressPercentage}%");
            }

            System.Console.WriteLine("Test images have been sorted successfully.");

            workingBatch.Close();
        }

        /// <summary>
        /// Passes every file from the All folder to the engine helper and then recognizes the
        /// batch, which fills the VariantId field read in PutImagesIntoFolders.
        /// </summary>
        private void RecognizeWorkingImages(IBatch batch)
        {
            string[] images = Directory.GetFiles(Path.Combine(samplesFolder, ImageLocation, AllImagesLocation));

            engineTools.AddImagesAsOneDocument(batch, images);
            engineTools.Recognize(batch);
        }

        /// <summary>
        /// Deletes the whole working directory, including images sorted on an earlier run, and then
        /// opens a new copy of the source project in WorkingDir\ProjectCopy.
        /// </summary>
        private void PrepareProject()
        {
            if (Directory.Exists(Path.Combine(samplesFolder, WorkingDirectory)))
            {
                Directory.Delete(Path.Combine(samplesFolder, WorkingDirectory), true);
            }

            string projectSourceDir = Path.Combine(samplesFolder, ProjectSourceLocation);
            string projectDestDir = Path.Combine(samplesFolder, Path.Combine(WorkingDirectory, "ProjectCopy"));

            ProjectHelper.CopyProject(projectSourceDir, projectDestDir);
            project = engineTools.Engine.OpenProject(Path.Combine(projectDestDir, ProjectName));
        }

        /// <summary>
        /// The project is cleared after closing, so a second Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            if (project != null)
            {
                project.Close();
                project = null;
            }        
        }
    }
}
