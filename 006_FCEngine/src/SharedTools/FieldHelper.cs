/*
 * Helpers over FCEngine batches, documents and fields: loading verification feedback and vendor
 * records from JSON files, turning a batch's block layout into feedback items, searching field
 * trees by name, and counting fields that hold a value. Field trees are walked recursively through
 * both Children and Instances. The layout and counting methods open the document or batch
 * themselves and close it before returning, while FindField and GetTextFieldValue do not open the
 * document.
 */
using FCEngine;
using SharedTools.LineItemsTools;
using System.Collections.Generic;
using System.IO;
using System;

namespace SharedTools
{
    public class FieldHelper
    {
        /// <summary>
        /// Each feedback is keyed by the BatchId of its first item, so two files whose first items
        /// share a BatchId make Dictionary.Add throw.
        /// </summary>
        public static Dictionary<int, VerificationFeedback> GetFeedback(string[] verificationFiles)
        {
            var feedbackDictionary = new Dictionary<int, VerificationFeedback>();
            foreach (var feedbackFile in verificationFiles)
            {
                var feedback = GetFeedbackFromFile(feedbackFile);
                feedbackDictionary.Add(feedback[0].BatchId, feedback);
            }

            return feedbackDictionary;
        }

        public static LIVerificationData GetLIFeedbackFromFile(string fileName)
        {
            return LIVerificationFeedback.ReadFromJson(File.ReadAllText(fileName));
        }

        public static VerificationFeedback GetFeedbackFromFile(string fileName)
        {
            return VerificationFeedback.ReadFromJson(File.ReadAllText(fileName));
        }

        public static VendorRecords GetVendorRecordsFromFile(string fileName)
        {
            return VendorRecords.ReadFromJson(File.ReadAllText(fileName));
        }

        /// <summary>
        /// Builds one feedback item per field for a document, gathering every block of that field
        /// from every page as page-pinned rectangles in page and block order.
        /// </summary>
        private static List<VerificationFeedbackItem> GetDocumentLayoutAsVerificationFeedback(IDocument document, int batchId)
        {
            var documentFeedbackItems = new List<VerificationFeedbackItem>();
            document.Open(true);
            foreach (IPage page in document.Pages)
            {
                foreach (IBlock block in page.Blocks)
                {
                    var docFeedbackItem = new VerificationFeedbackItem();
                    var pagePinnedRect = new PagePinnedRectangle(page.Index, block.Region); 
                    var isNewField = true;
                    // Linear search over the items built so far, so a field already seen on an
                    // earlier page or block gets the new rectangle instead of a second item.
                    foreach (var item in documentFeedbackItems)
                    {
                        if (item.FieldFullName == block.Field.FullName)
                        {
                            item.PagePinnedRectangles.Add(pagePinnedRect);
                            isNewField = false;
                            break;
                        }
                    }

                    if (isNewField)
                    {
                        docFeedbackItem.BatchId = batchId;
                        docFeedbackItem.DocumentId = document.Id;
                        docFeedbackItem.FieldFullName = block.Field.FullName;
                        docFeedbackItem.PagePinnedRectangles.Add(pagePinnedRect);
                        documentFeedbackItems.Add(docFeedbackItem);
                    }
                }
            }

            document.Close(true);
            return documentFeedbackItems;
        }

        /// <summary>
        /// Opens the batch, concatenates the per-document items in document order, each stamped
        /// with the batch's Id, and closes the batch.
        /// </summary>
        public static List<VerificationFeedbackItem> GetLayoutAsVerificationFeedback(IBatch batch)
        {
            batch.Open();
            var batchFeedbackItems = new List<VerificationFeedbackItem>();
            foreach (IDocument doc in batch.Documents)
            {
                var documentFeedbackItems = GetDocumentLayoutAsVerificationFeedback(doc, batch.Id);
                batchFeedbackItems.AddRange(documentFeedbackItems);
            }

            batch.Close();
            return batchFeedbackItems;
        }

        /// <summary>
        /// Depth-first search by short Name: each definition is checked before its children, so the
        /// first match in pre-order wins and null means no match at any depth.
        /// </summary>
        public static IFieldDefinition FindFieldDefinitionByName(IFieldDefinitions parentCollection, string fieldName)
        {
            foreach (IFieldDefinition fieldDefinition in parentCollection)
            {
                if (fieldDefinition.Name == fieldName)
                    return fieldDefinition;
                if (fieldDefinition.Children != null && fieldDefinition.Children.Count > 0)
                {
                    var result = FindFieldDefinitionByName(fieldDefinition.Children, fieldName);
                    if (result != null)
                        return result;
                }
            }

            return null;
        }

        public static IField FindField(IDocument document, string fieldFullName)
        {
            return FindField(document.Sections, fieldFullName);
        }

        /// <summary>
        /// Returns plain text only for a text field; a missing field or any other type yields an
        /// empty string, so callers cannot tell those cases from an empty value.
        /// </summary>
        public static string GetTextFieldValue(IDocument document, string fieldFullName)
        {
            var field = FindField(document, fieldFullName);

            if (field != null && field.Type == FieldTypeEnum.FT_TextField)
                return field.Value.AsText.PlainText;
            else
                return string.Empty;
        }

        /// <summary>
        /// Counts leaf fields with a non-empty value across all sections, opening and closing the
        /// document around the walk.
        /// </summary>
        public static int CalculateFoundFieldsNumber(IDocument document)
        {
            var result = 0;

            document.Open(true);
            Console.WriteLine("Checking document \"" + document.Title + "\"");

            // The document is closed before the early return, so it is not left open.
            if (document.Sections == null)
            {
                document.Close(true);
                return 0;
            }

            // Sections themselves are not counted; only their children are walked.
            foreach (IField section in document.Sections)
            {
                result += CalculateFoundFieldsInChildren(section.Children);
            }

            document.Close(true);
            return result;
        }

        /// <summary>
        /// Each instance is matched on FullName before its children are searched, so a match on the
        /// instance itself wins over one below it.
        /// </summary>
        private static IField FindFieldInInstances(IFieldInstances fieldInstances, string fieldFullName)
        {
            if (fieldInstances == null)
                return null;

            foreach (IField instance in fieldInstances)
            {
                if (instance.FullName == fieldFullName)
                    return instance;
                var result = FindField(instance.Children, fieldFullName);
                if (result != null)
                    return result;
            }

            return null;
        }

        /// <summary>
        /// For each field the order is the field itself, then its instances, then its Children,
        /// returning the first match found; a null collection yields null.
        /// </summary>
        private static IField FindField(IFields fields, string fieldFullName)
        {
            if (fields == null)
                return null;

            foreach (IField section in fields)
            {
                if (section.FullName == fieldFullName)
                    return section;
                var res = FindFieldInInstances(section.Instances, fieldFullName);
                if (res != null)
                    return res;

                res = FindField(section.Children, fieldFullName);
                if (res != null)
                    return res;
            }

            return null;
        }

        /// <summary>
        /// When a field has Instances, only the instances are counted and the field's own value and
        /// children are skipped; a repeating field with three instances, each holding two filled
        /// leaves, contributes 6.
        /// </summary>
        private static int CalculateFoundFieldsInChildren(IFields fields)
        {
            var result = 0;

            foreach (IField field in fields)
            {
                var instances = field.Instances;
                if (instances != null)
                {
                    foreach (IField instance in instances)
                        result += CalculateFoundFieldsInField(instance);
                    continue;
                }
                result += CalculateFoundFieldsInField(field);
            }

            return result;
        }

        /// <summary>
        /// A field with children is counted through them; a leaf counts 1 only if its value is
        /// present and its string form is non-empty.
        /// </summary>
        private static int CalculateFoundFieldsInField(IField field)
        {
            var children = field.Children;
            if (children != null && children.Count > 0)
                return CalculateFoundFieldsInChildren(children);

            var textValue = field.Value;
            return textValue != null && textValue.AsString.Length > 0 ? 1 : 0;
        }
    }
}
