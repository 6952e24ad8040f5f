/*
 * Runs a train-then-compare scenario on a fresh copy of a sample project. The images are
 * recognized in a working batch and their line items are printed. The same images are then
 * recognized in a separate training batch, corrected from a JSON feedback file and used to train
 * the project. The working batch is then recognized and printed again so the two printouts can be
 * compared. The constructor resolves paths, creates the engine helpers and opens the project copy,
 * in that order, and Dispose closes the project.
 */
using FCEngine;
using SharedTools;
using SharedTools.LineItemsTools;
using System;
using System.IO;

namespace LineItems.Training
{
    public class LineItemsTrainingSample: IDisposable
    {
        private EngineTools engineTools;
        /// <summary>
        /// Opened from the fresh copy in PrepareProject; Dispose closes it and sets it back to
        /// null.
        /// </summary>
        private IProject project;
        private string samplesFolder;
        /// <summary>
        /// Every file in the image folder, gathered once in SetUpPaths and added to both the
        /// working batch and the training batch.
        /// </summary>
        string[] imagePaths;
        string verificationFile;

        private const string WorkingBatchName = "WorkingBatch";
        private const string ProjectSourceLocation = 
            @"SampleProjects\LineItemsTraining\OriginalProject";
        private const string VerificationFeedbackLocation =
            @"SampleData\LineItemsTraining";
        /// <summary>
        /// Relative to the samples folder; PrepareProject deletes this whole tree on every
        /// construction, so nothing stored here survives into a new run.
        /// </summary>
        private const string WorkingDirectory = @"C#\LineItemsTraining\WorkingDir";
        private const string ImageLocation = @"SampleImages\LineItemsTraining";
        private const string ProjectName = "LineItemsFC.fcproj";

        public LineItemsTrainingSample(EngineLoader engineLoader)
        {
            // Must come first because PrepareProject reads samplesFolder, and PrepareProject also
            // needs engineTools, created on the next line, to open the project.
            SetUpPaths();
            engineTools = new EngineTools(engineLoader);
            PrepareProject();
        }

        public void RunScenario()
        {

            // The first recognition pass runs before any training and gives the baseline printout.
            IBatch workingBatch = engineTools.CreateBatch(project, WorkingBatchName);
            engineTools.AddImages(workingBatch, imagePaths);
            engineTools.Recognize(workingBatch);
            PrintLineItems(workingBatch);

            // Only the first section of the first document definition is trained, and the first
            // record of its vendor data set is passed when the training batch is obtained.
            ISectionDefinition section = project.DocumentDefinitions[0].Sections[0];
            IDataSetTableRecords vendorDataSetRecords = 
                engineTools.GetVendorDataSetRecords(section);

            // Now we open another batch, specially for the purpose of training.
            IFieldsExtractionTrainingBatch lineItemTrainingBatch = 
                engineTools.GetOrCreateFieldExtractionTrainingBatch(project, 
                section, vendorDataSetRecords[0]);
            engineTools.AddImages(lineItemTrainingBatch.Batch, imagePaths);
            engineTools.RecognizeFieldExtractionBatch(lineItemTrainingBatch);

            Console.WriteLine("Setting up the correct regions using the feedback "
                + "collected on the training batch...");
            LIVerificationData verificationData =
                FieldHelper.GetLIFeedbackFromFile(verificationFile);
            // The feedback comes from the single file chosen in SetUpPaths and is applied to the
            // training batch, not to the working batch.
            engineTools.ApplyLIVerificationFeedback(lineItemTrainingBatch, verificationData);

            Console.WriteLine("Document markup complete.");

            // Train the project by using the batch
            Console.WriteLine("Training the batch...");
            engineTools.Train(lineItemTrainingBatch);

            // Open our working batch and recognize it one more time with the changed configuration.
            Console.WriteLine("Coming back to the working batch to recognize image one more time..");
            // The same batch object is recognized again after Train, so the second printout
            // reflects the trained project.
            engineTools.Recognize(workingBatch);
            PrintLineItems(workingBatch);
        }

        /// <summary>
        /// Opens the batch and each document only around the read and closes them afterwards; only
        /// the line-items field of each document's first section is traced.
        /// </summary>
        private void PrintLineItems(IBatch batch)
        {
            batch.Open();
            foreach (IDocument doc in batch.Documents)
            {
                doc.Open(true);
                IField lineItemsField = engineTools.GetLineItemsField(doc.Sections[0]);
                TraceLineItems(lineItemsField);
                doc.Close(true);
            }
            batch.Close();
        }

        /// <summary>
        /// Checkmark, number, text and table fields use AsString, dates use AsDateTime.ToString,
        /// which follows the current culture, and any other type yields an empty string that
        /// TraceLineItems then leaves out.
        /// </summary>
        private string GetFieldValue(IField field)
        {
            switch (field.Type)
            {
                case FieldTypeEnum.FT_Checkmark:
                case FieldTypeEnum.FT_NumberField:
                case FieldTypeEnum.FT_TextField:
                    {
                        return field.Value.AsString;
                    }
                case FieldTypeEnum.FT_DateTimeField:
                    {
                        return field.Value.AsDateTime.ToString();
                    }
                case FieldTypeEnum.FT_Table:
                    {
                        return field.Value.AsString;
                    }
            }
            return "";
        }

        /// <summary>
        /// Each instance of the line-items field is one row and gets its own separator; cells print
        /// as name:value, and cells with an empty value are skipped, so a row with no filled cells
        /// shows only its separator.
        /// </summary>
        private void TraceLineItems(IField lineItemsField)
        {
            Console.WriteLine("-----------------------");
            Console.WriteLine("Line item fields:");
            foreach (IField fieldInstance in lineItemsField.Instances)
            {
                Console.WriteLine("-----------------------");
                foreach (IField field in fieldInstance.Children)
                {
                    string fieldValue = GetFieldValue(field);
                    if (fieldValue.Length > 0)
                    {
                        Console.WriteLine("{0}:{1}", field.Name, fieldValue);
                    }
                }
            }
        }

        private void SetUpPaths()
        {
            samplesFolder = FceConfig.GetSamplesFolder();
            // Directory.GetFiles returns files only, not subfolders, and throws
            // DirectoryNotFoundException if the folder is absent.
            imagePaths = Directory.GetFiles(
                Path.Combine(samplesFolder, ImageLocation));
            string[] verificationFiles =
                Directory.GetFiles(Path.Combine(samplesFolder, VerificationFeedbackLocation));
            // Only the first returned file is used; an empty feedback folder makes this index
            // throw IndexOutOfRangeException.
            verificationFile = verificationFiles[0];
        }

        private void PrepareProject()
        {
            // Removing the previous copy recursively means training always starts from the
            // untouched original project rather than from an earlier run's trained copy.
            if (Directory.Exists(Path.Combine(samplesFolder, WorkingDirectory)))
            {
                Directory.Delete(Path.Combine(samplesFolder, WorkingDirectory), true);
            }

            string sourcePath = Path.Combine(samplesFolder, ProjectSourceLocation);
            string projectPath = Path.Combine(samplesFolder, Path.Combine(WorkingDirectory, "ProjectCopy"));
            ProjectHelper.CopyProject(sourcePath, projectPath);
            project = engineTools.Engine.OpenProject(Path.Combine(projectPath, ProjectName));
        }

        public void Dispose()
        {
            // The null check plus the reset below make a second Dispose call do nothing.
            if (project != null)
            {
                project.Close();
                project = null;
            }
        }
    }
}
