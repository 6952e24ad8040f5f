using System.Collections.Generic;
using System.Linq;
using FCEngine;
using SharedTools.LineItemsTools;

namespace SharedTools
{
    /// <summary>
    /// The engine calls that the samples share: batches, images, recognition, feedback and training.
    /// </summary>
    public class EngineTools
    {
        public EngineTools(EngineLoader engineLoader)
        {
            Loader = engineLoader;
        }

        public EngineLoader Loader { get; private set; }

        public IEngine Engine { get { return Loader.Engine; } }

        public IBatch CreateBatch(IProject project, string batchName)
        {
            IBatch batch = project.Batches.AddNew();
            batch.Rename(batchName);
            return batch;
        }

        public IBatch CreateBatch(IProject project, IBatchType batchType, string batchName)
        {
            IBatch batch = project.Batches.AddNewEx(batchType);
            batch.Rename(batchName);
            return batch;
        }

        public IClassificationTrainingBatch CreateClassificationTrainingBatch(IProject project, string batchName)
        {
            IClassificationTrainingBatch batch = project.ClassificationTrainingBatches.AddNew();
            batch.AsBatch.Rename(batchName);
            return batch;
        }

        /// <summary>
        /// Each file becomes a document of its own.
        /// </summary>
        public void AddImages(IBatch batch, string[] imagePaths)
        {
            batch.Open();
            AddImagesToOpenBatch(batch, imagePaths);
            batch.Close();
        }

        public void AddImages(IFieldsExtractionTrainingBatch trainingBatch, string[] imagePaths)
        {
            AddImages(trainingBatch.Batch, imagePaths);
        }

        /// <summary>
        /// Each file becomes a document of its own; the caller holds the batch open. Returns the ids
        /// of the added documents.
        /// </summary>
        public int[] AddImagesToOpenBatch(IBatch batch, string[] imagePaths)
        {
            return AddImagesToOpenBatch(batch, imagePaths, -1);
        }

        /// <summary>
        /// All the files become the pages of one document: the first file's, which the others join.
        /// </summary>
        public void AddImagesAsOneDocument(IBatch batch, string[] imagePaths)
        {
            batch.Open();
            int documentId = AddImagesToOpenBatch(batch, imagePaths.Take(1), -1)[0];
            AddImagesToOpenBatch(batch, imagePaths.Skip(1), documentId);
            batch.Close();
        }

        /// <summary>
        /// Adds each file as a document of its own, or, given a document id, to that document.
        /// </summary>
        private int[] AddImagesToOpenBatch(IBatch batch, IEnumerable<string> imagePaths, int documentId)
        {
            IImageGroupingParams groupingParams = Engine.CreateImageGroupingParams();
            groupingParams.GroupingRule = PagesGroupingEnum.PG_GroupPagesByOriginFile;
            IStringsCollection files = Engine.CreateStringsCollection();
            foreach (string imagePath in imagePaths)
            {
                files.Add(imagePath);
            }

            IIntsCollection documentIds = Engine.CreateIntsCollection();
            batch.AddImages(files, documentId, null, groupingParams, null, documentIds);
            var result = new int[documentIds.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = documentIds[i];
            }

            return result;
        }

        /// <summary>
        /// Recognizes every document of the batch, applying the document definitions anew, so a
        /// batch recognized before sees what the project has learned since.
        /// </summary>
        public void Recognize(IBatch batch)
        {
            batch.Open();
            batch.Recognize(null, RecognitionModeEnum.RM_ReApplyDocumentDefinitions, null);
            batch.Close();
        }

        public void Recognize(IFieldsExtractionTrainingBatch trainingBatch)
        {
            Recognize(trainingBatch.Batch);
        }

        public void RecognizeFieldExtractionBatch(IFieldsExtractionTrainingBatch trainingBatch)
        {
            Recognize(trainingBatch.Batch);
        }

        /// <summary>
        /// The project's training batch for the section (and record); the same batch on a second call.
        /// </summary>
        public IFieldsExtractionTrainingBatch GetOrCreateFieldExtractionTrainingBatch(IProject project, ISectionDefinition section, IDataSetTableRecord record = null)
        {
            IFieldsExtractionTrainingBatches batches = project.FieldsExtractionTrainingBatches;
            return batches.Find(section, record) ?? batches.AddNew(section, record);
        }

        /// <summary>
        /// Sets each field named in the feedback to the rectangles an operator gave for it, page by
        /// page of its document.
        /// </summary>
        public void ApplyVerificationFeedback(IFieldsExtractionTrainingBatch trainingBatch, VerificationFeedback feedback)
        {
            ApplyFeedback(trainingBatch.Batch, feedback, (document, field, rectanglesByPage) =>
            {
                foreach (var pageRectangles in rectanglesByPage)
                {
                    IRegionsCollection regions = Engine.CreateRegionsCollection();
                    regions.Add(CreateRegion(pageRectangles));
                    document.Pages[pageRectangles.Key].SetFieldRegion(field, regions, true);
                }
            });
        }

        /// <summary>
        /// Replaces the regions of each field named in the feedback by one region on each page that
        /// its rectangles cover, so a field may run across pages.
        /// </summary>
        public void ApplyVerificationFeedbackWithMutiPageRegions(IFieldsExtractionTrainingBatch trainingBatch, VerificationFeedback feedback)
        {
            ApplyFeedback(trainingBatch.Batch, feedback, (document, field, rectanglesByPage) =>
            {
                field.FieldRegions.DeleteAll();
                foreach (var pageRectangles in rectanglesByPage)
                {
                    field.FieldRegions.AddNew(document.Pages[pageRectangles.Key], CreateRegion(pageRectangles), true);
                }
            });
        }

        /// <summary>
        /// Hands each field named in the feedback, with its rectangles grouped by page, to setRegions.
        /// </summary>
        private void ApplyFeedback(IBatch batch, VerificationFeedback feedback, System.Action<IDocument, IField, IEnumerable<IGrouping<int, PagePinnedRectangle>>> setRegions)
        {
            batch.Open();
            foreach (var documentItems in feedback.GroupBy(item => item.DocumentId))
            {
                IDocument document = batch.Documents.FindById(documentItems.Key);
                document.Open(true);
                foreach (var fieldItems in documentItems.GroupBy(item => item.FieldFullName))
                {
                    IField field = FieldHelper.FindField(document, fieldItems.Key);
                    setRegions(document, field, fieldItems.SelectMany(item => item.PagePinnedRectangles).GroupBy(rectangle => rectangle.PageIndex));
                }
                document.Close(true);
            }
            batch.Close();
        }

        /// <summary>
        /// Sets the rows of a line-items table of the batch's first document from the feedback:
        /// one instance per row, each column at the rectangles given for it.
        /// </summary>
        public void ApplyLIVerificationFeedback(IFieldsExtractionTrainingBatch trainingBatch, LIVerificationData verificationData)
        {
            IBatch batch = trainingBatch.Batch;
            batch.Open();
            IDocument document = batch.Documents[0];
            document.Open(true);
            IField table = FieldHelper.FindField(document, verificationData.FieldFullName);
            IFieldInstances rows = table.Instances;
            while (rows.Count > 0)
            {
                rows.DeleteAt(0);
            }
            foreach (FieldInstance instance in verificationData.Instances)
            {
                IField row = rows.AddNew();
                foreach (Field column in instance.Children)
                {
                    foreach (IField cell in row.Children)
                    {
                        if (cell.FullName != column.FieldFullName)
                        {
                            continue;
                        }
                        foreach (var pageRectangles in column.Regions.SelectMany(region => region.Rectangles).GroupBy(rectangle => rectangle.PageIndex))
                        {
                            cell.FieldRegions.AddNew(document.Pages[pageRectangles.Key], CreateRegion(pageRectangles), true);
                        }
                    }
                }
            }
            document.Close(true);
            batch.Close();
        }

        private IRegion CreateRegion(IEnumerable<PagePinnedRectangle> rectangles)
        {
            IRegion region = Engine.CreateRegion();
            foreach (PagePinnedRectangle rectangle in rectangles)
            {
                region.AddRect(rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Bottom);
            }

            return region;
        }

        public void Train(IFieldsExtractionTrainingBatch trainingBatch)
        {
            trainingBatch.FieldsExtractionTrainer.Train();
        }

        /// <summary>
        /// The variants of a section: the records of its Variants data set, by Name and VariantId.
        /// </summary>
        public List<Variant> GetSectionVariants(ISectionDefinition section)
        {
            var variants = new List<Variant>();
            foreach (IDataSetTableRecord record in section.DocumentDefinition.DataSets.Find(section.Name, "Variants").TableRecords)
            {
                variants.Add(new Variant { Name = record["Name"], VariantId = record["VariantId"], Record = record });
            }

            return variants;
        }

        public IDataSetTableRecords GetVendorDataSetRecords(ISectionDefinition section)
        {
            return section.DocumentDefinition.DataSets.Find(section.Name, "Vendors").TableRecords;
        }

        /// <summary>
        /// The section's first table field, or null.
        /// </summary>
        public IField GetLineItemsField(IField section)
        {
            foreach (IField field in section.Children)
            {
                if (field.Type == FieldTypeEnum.FT_Table)
                {
                    return field;
                }
            }

            return null;
        }
    }
}
