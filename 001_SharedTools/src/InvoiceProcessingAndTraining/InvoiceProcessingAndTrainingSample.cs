using System;
using System.IO;
using FCEngine;
using SharedTools;

namespace InvoiceProcessingAndTraining
{
    class InvoiceProcessingAndTrainingSample : IDisposable
    {
        //Shared tools object, which provides high level methods for interactions with the recognition engine
        EngineTools engineTools;

        //A directory, provided by FceConfig.cs file
        private string samplesFolder;

        // Create object for a new Engine project
        IProject project;

        // Location of original project which will be copied to working directory ("C-sharp/InvoiceProcessingAndTraining/WorkingDir/")
        const string ProjectSourceLocation = "SampleProjects\\InvoiceProcessingAndTraining\\Invoices_eng";

        // Working directory of the sample,
        // after running the sample, the samples solution folder will be extended with "/WorkingDir/"
        const string WorkingDirectory = "C#\\InvoiceProcessingAndTraining\\WorkingDir";

        // Name of the sample Invoice project
        const string ProjectName = "Invoices_eng.fcproj";

        //Location of a file with verification data (relative to "SampleImages folder"). 
        //Contains actual verification data for training batch 
        //(IMPORTANT: order of files is corresponds to order of batches (files in ImageLocation/TrainingImageLocation))
        const string FeedbackFilePath = "SampleData\\InvoiceProcessingAndTraining\\SolLaSiHotel_feedback.json";

        //Location of a file with vendor records (relative to "SampleImages folder"). 
        //Contains records for the Vendors table
        const string VendorsFilePath = "SampleData\\InvoiceProcessingAndTraining\\Vendors.json";

        //Location of a folder with images (relative to "SampleImages folder"). 
        //Contains separate folders for working batch and for training
        const string ImageLocation = "SampleImages\\InvoiceTraining";

        //Name of a folder with all invoices
        const string AllImagesLocation = "All";

        //Name of a folder with cropped images for Field extraction training
        const string TrainingImageLocation = "Training";

        //Name of a working batch
        const string WorkingBatchName = "WorkingBatch";
        public InvoiceProcessingAndTrainingSample(EngineLoader engineLoader)
        {
            //must be initialized first;
            this.engineTools = new EngineTools(engineLoader);

            // Every sample path below is joined to this folder, so it has to be set before
            // PrepareProject runs.
            this.samplesFolder = FceConfig.GetSamplesFolder();

            //preparing the project
            PrepareProject();
        }

        public void RunScenario()
        {
            // Create working batch
            IBatch workingBatch = engineTools.CreateBatch(this.project, WorkingBatchName);

            RecognizeWorkingImages(workingBatch);

            //by this moment we have an invoice project without any information in Vendors table and summary for Total amounts equal to zero
            PrintRecognitionSummary(workingBatch);

            // The sample works with the first document definition and the first section only.
            IDocumentDefinition workingDocDefinition = this.project.DocumentDefinitions[0];
            var vendorRecords = FieldHelper.GetVendorRecordsFromFile(Path.Combine(samplesFolder, VendorsFilePath));

            // Records must be in the Vendors data set before recognizing again, or the vendor
            // cannot be matched.
            SetVendorRecords(workingDocDefinition, vendorRecords);

            engineTools.Recognize(workingBatch);

            //by this moment we have found the invoice synonims, but have not processed them in accordance with extracted vendor information
            PrintRecognitionSummary(workingBatch);

            // Looks up the vendor record added from Vendors.json; if the lookup finds nothing,
            // taking the first record fails.
            var documentRecord = workingDocDefinition.DataSets.Find("", "Vendors").TableRecords.LookUp("Sol La Si Hotel")[0];

            // The training batch is tied to this vendor record, so training only affects invoices
            // matched to that vendor.
            IFieldsExtractionTrainingBatch fieldExtractorTrainingBatch = engineTools.GetOrCreateFieldExtractionTrainingBatch(project, workingDocDefinition.Sections[0], documentRecord);

            RecognizeImagesForTraining(fieldExtractorTrainingBatch);

            // The feedback is looked up by the training batch's Id, so the BatchId in the feedback
            // file has to equal that Id or the indexer throws KeyNotFoundException.
            var verificationFeedback = FieldHelper.GetFeedback(new string[] { Path.Combine(samplesFolder, FeedbackFilePath) });
            engineTools.ApplyVerificationFeedback(fieldExtractorTrainingBatch, verificationFeedback[fieldExtractorTrainingBatch.Batch.Id]);

            engineTools.Train(fieldExtractorTrainingBatch);

            // Recognizing again after training lets the last summary show the effect of the
            // trained extraction.
            engineTools.Recognize(workingBatch);

            PrintRecognitionSummary(workingBatch);

        }

        /// <summary>
        ///  Iterates through all VendorRecords (in provided data file Vendors.json) and creates records in Documents.Vendors
        /// </summary>
        private void SetVendorRecords(IDocumentDefinition documentDefinition, VendorRecords vendorRecords)
        {
            try
            {
                // Changing a definition's data needs a check-out; the catch undoes it so the
                // definition is not left checked out when an error occurs.
                this.project.DocumentDefinitions.CheckOut(documentDefinition);
                var tableRecords = documentDefinition.DataSets.Find("", "Vendors").TableRecords;

                foreach (var data in vendorRecords)
                {
                    var tableRecord = tableRecords.AddNew();
                    // reflection is used in simple sample with predefined fields, in real scenarios, fields should be added explicitly
                    foreach (var property in data.GetType().GetProperties())
                    {
                        // Every property name must match a field of the Vendors table; values that
                        // are not strings are written as null.
                        tableRecord[property.Name] = property.GetValue(data) as string;
                    }
                }
                // Records are committed before check-in so the new rows are kept with the
                // definition.
                tableRecords.Commit(null);
                this.project.DocumentDefinitions.CheckIn(documentDefinition);
            }
            catch (Exception)
            {
                this.project.DocumentDefinitions.UndoCheckout(documentDefinition);
                throw;
            }
        }

        /// <summary>
        /// Adds recognition request to specific batch. By design, sample contains only one invoice in the working folder.
        /// </summary>
        private void RecognizeWorkingImages(IBatch batch)
        {
            var files = Directory.GetFiles(Path.Combine(samplesFolder, ImageLocation, AllImagesLocation));
            // All files in the folder become pages of one document.
            this.engineTools.AddImagesAsOneDocument(batch, files);
            this.engineTools.Recognize(batch);
        }

        /// <summary>
        /// Adds all images from ImageLocation to fieldsExtractionTrainingBatch.Batch and recognize them
        /// </summary>
        /// <param name="trainingBatch"></param>
        private void RecognizeImagesForTraining(IFieldsExtractionTrainingBatch trainingBatch)
        {
            var files = Directory.GetFiles(Path.Combine(samplesFolder, ImageLocation, TrainingImageLocation));
            this.engineTools.AddImagesAsOneDocument(trainingBatch.Batch, files);
            this.engineTools.Recognize(trainingBatch);
        }

        /// <summary>
        ///  Calculates number of found fields in working batch
        /// </summary>
        private void PrintRecognitionSummary(IBatch workingBatch)
        {
            workingBatch.Open();
            foreach (IDocument document in workingBatch.Documents)
            {
                int foundFields = FieldHelper.CalculateFoundFieldsNumber(document);
                Console.WriteLine(string.Format("Found fields count: {0}", foundFields));
            }
            workingBatch.Close();
        }

        /// <summary>
        /// Clears the working directory and creates a new invoice project in it
        /// </summary>
        private void PrepareProject()
        {
            if (Directory.Exists(Path.Combine(this.samplesFolder, WorkingDirectory)))
            {
                // Clearing the directory first lets a rerun start from a new, empty project.
                Directory.Delete(Path.Combine(this.samplesFolder, WorkingDirectory), true);
            }

            // Create an Advanced Document Recognition project using ProjectHelper class
            // Create a new project of the European Union invoice type (InvoiceProjectTypeEnum names no type for hotels)
            string projectDirectory = Path.Combine(this.samplesFolder, Path.Combine(WorkingDirectory, "InvoiceProject"));
            this.project = ProjectHelper.CreateInvoiceProject(this.engineTools.Engine, projectDirectory, InvoiceProjectTypeEnum.IPT_EuropeanUnion);
        }


        public void Dispose()
        {
            if (this.project != null)
            {
                // Closes the project opened in PrepareProject; setting it to null makes a second
                // Dispose do nothing.
                this.project.Close();
                this.project = null;
            }
        }
    }
}
