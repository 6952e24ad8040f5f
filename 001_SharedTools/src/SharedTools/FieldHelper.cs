using System;
using System.Collections.Generic;
using System.IO;
using FCEngine;
using SharedTools.LineItemsTools;

namespace SharedTools
{
    public class FieldHelper
    {
        /// <summary>
        /// Parses verification feedbcaks from specified files and returns them as a batch id - indexed dictionary 
        /// </summary>
        /// <param name="verificationFiles"></param>
        /// <returns></returns>
        public static Dictionary<int, VerificationFeedback> GetFeedback(string[] verificationFiles)
        {
            // Keys are batch ids, so two files whose first item carries the same BatchId make
            // Dictionary.Add throw ArgumentException.
            var feedback = new Dictionary<int, VerificationFeedback>();
            foreach (var file in verificationFiles)
            {
                var fileFeedback = GetFeedbackFromFile(file);
                // Only the first item's BatchId is used as the key; an empty feedback file makes
                // fileFeedback[0] throw.
                feedback.Add(fileFeedback[0].BatchId, fileFeedback);
            }
            return feedback;
        }
        /// <summary>
        /// Parses json file and returns correspondant object
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static LineItemsTools.LIVerificationData GetLIFeedbackFromFile(string fileName)
        {
            return LIVerificationFeedback.ReadFromJson(File.ReadAllText(fileName));
        }
        /// <summary>
        /// Parses json file and returns correspondant object
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static VerificationFeedback GetFeedbackFromFile(string fileName)
        {
            return VerificationFeedback.ReadFromJson(File.ReadAllText(fileName));
        }

        /// <summary>
        /// Parses json file and returns correspondant object
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static VendorRecords GetVendorRecordsFromFile(string fileName)
        {
            return VendorRecords.ReadFromJson(File.ReadAllText(fileName));
        }

        //returns collection of VerificationFeedbackItem, based on layout, retrieved from the specified document
        //use it for constructing VerificationFeedback object
        private static List<VerificationFeedbackItem> GetDocumentLayoutAsVerificationFeedback(IDocument document, int batchId)
        {
            var fieldsCollection = new List<VerificationFeedbackItem>();
            // The document is opened before its pages are read and closed again before the items
            // are returned.
            document.Open(true);
            foreach (IPage page in document.Pages)
            {
                foreach (IBlock block in page.Blocks)
                {
                    var itemAlreadyExists = false;
                    var newItem = new VerificationFeedbackItem();
                    var newPin = new PagePinnedRectangle(page.Index, block.Region);
                    // Blocks of one field are merged into one item, so a field spread over several
                    // blocks or pages keeps all its rectangles in one entry.
                    foreach (VerificationFeedbackItem item in fieldsCollection)
                    {
                        if (item.FieldFullName == block.Field.FullName)
                        {
                            item.PagePinnedRectangles.Add(newPin);
                            itemAlreadyExists = true;
                            break;
                        }
                    }
                    if (!itemAlreadyExists)
                    {
                        newItem.BatchId = batchId;
                        newItem.DocumentId = document.Id;
                        newItem.FieldFullName = block.Field.FullName;
                        newItem.PagePinnedRectangles.Add(newPin);
                        fieldsCollection.Add(newItem);
                    }
                }
            }
            document.Close(true);
            return fieldsCollection;
        }

        /// <summary>
        /// Returns collection of VerificationFeedbackItem, based on layout, retrieved from all documents from specified batch.
        /// Use it for constructing VerificationFeedback object.
        /// </summary>
        /// <param name="batch"></param>
        /// <returns></returns>
        public static List<VerificationFeedbackItem> GetLayoutAsVerificationFeedback(IBatch batch)
        {
            batch.Open();
            var fieldsCollection = new List<VerificationFeedbackItem>();
            foreach (IDocument document in batch.Documents)
            {
                // Every item carries the batch's own Id, so the result can be keyed the way
                // GetFeedback keys its files.
                var currentDocumentVerificationFeedbackItems = GetDocumentLayoutAsVerificationFeedback(document, batch.Id);
                fieldsCollection.AddRange(currentDocumentVerificationFeedbackItems);
            }
            batch.Close();
            return fieldsCollection;
        }

        /// <summary>
        /// Search for the field inside fieldDefinitions collection by specified name.
        /// Return null if there is no field with such name.
        /// </summary>
        /// <param name="parentCollection">FieldDefinitions collection, which contains fields</param>
        /// <param name="fieldName">Name of the field</param>
        /// <returns></returns>
        public static IFieldDefinition FindFieldDefinitionByName(IFieldDefinitions parentCollection, string fieldName)
        {
            // Depth-first search matching the short Name, not FullName; the first match in
            // collection order wins when names repeat.
            foreach (IFieldDefinition field in parentCollection)
            {
                if (field.Name == fieldName)
                    return field;
                else if (field.Children != null && field.Children.Count > 0)
                {
                    var childField = FindFieldDefinitionByName(field.Children, fieldName);
                    if (childField != null) return childField;
                }
            }
            return null;
        }

        /// <summary>
        /// Find the field inside the recognized document, using field's FullName value. 
        /// Return null if there is no specified field in the recognized document
        /// </summary>
        /// <param name="document"></param>
        /// <param name="fieldFullName"></param>
        /// <returns></returns>
        public static IField FindField(IDocument document, string fieldFullName)
        {
            return FindField(document.Sections, fieldFullName);
        }

        /// <summary>
        /// Return the text that has been recognized, empty if there is no found text.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="fieldFullName"></param>
        /// <returns></returns>
        public static string GetTextFieldValue(IDocument document, string fieldFullName)
        {
            var field = FindField(document, fieldFullName);
            // Non-text fields give an empty string, the same as a field that is not found.
            if (field != null && field.Type == FieldTypeEnum.Text)
            {
                return field.Value.AsText.PlainText;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the count of fields in the document that have non-empty value
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static int CalculateFoundFieldsNumber(IDocument document)
        {
            int result = 0;
            document.Open(true);
            Console.WriteLine("Checking document \"" + document.Title + "\"");
            // This early return leaves the document opened above still open.
            if (document.Sections == null)
                return 0;

            foreach (IField section in document.Sections)
            {
                // Each top-level section is counted through its children only, so the section's
                // own value never adds to the total.
                result += CalculateFoundFieldsInChildren(section.Children);
            }
            document.Close(true);
            return result;
        }

        /// <summary>
        /// Search for the field inside FieldInstances collection by specified name. 
        /// Return null if there is no field with such name.
        /// </summary>
        /// <param name="fieldInstances"></param>
        /// <param name="fieldFullName"></param>
        /// <returns></returns>
        private static IField FindFieldInInstances(IFieldInstances fieldInstances, string fieldFullName)
        {
            if (fieldInstances == null) return null;
            foreach (IField field in fieldInstances)
            {
                if (field.FullName == fieldFullName)
                    return field;

                // Each instance is searched through its children, so fields nested inside repeated
                // groups are reached.
                IField targetField = FindField(field.Children, fieldFullName);
                if (targetField != null) return targetField;
            }

            return null;
        }

        /// <summary>
        /// Search for the field inside fields collection by specified name. Return null if there is no field with such name.
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="fieldFullName"></param>
        /// <returns></returns>
        private static IField FindField(IFields fields, string fieldFullName)
        {
            if (fields == null) return null;
            // At each level a field's own name is checked first, then its instances, then its
            // children.
            foreach (IField field in fields)
            {
                if (field.FullName == fieldFullName)
                    return field;

                IField targetField = FindFieldInInstances(field.Instances, fieldFullName);
                if (targetField != null) return targetField;

                targetField = FindField(field.Children, fieldFullName);
                if (targetField != null) return targetField;
            }

            return null;
        }

        /// <summary>
        /// Returns the count of the fields from provided collection, which have non-empty value. 
        /// Ignores nested fields
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        private static int CalculateFoundFieldsInChildren(IFields fields)
        {
            int result = 0;
            foreach (IField field in fields)
            {
                IFieldInstances instances = field.Instances;
                if (instances != null)
                {
                    foreach (IField instance in instances)
                    {
                        IFields instanceChildren = instance.Children;
                        if (instanceChildren != null && instanceChildren.Count > 0)
                        {
                            result += CalculateFoundFieldsInChildren(instanceChildren);
                        }
                        else if (instance.Value != null && instance.Value.AsString.Length > 0)
                        {
                            result++;
                        }
                    }
                    continue;
                }
                IFields children = field.Children;
                // Only leaf fields are counted; a group with children adds what its children add,
                // never itself.
                if (children != null && children.Count > 0)
                {
                    result += CalculateFoundFieldsInChildren(children);
                    continue;
                }
                IFieldValue value = field.Value;
                // A value counts once its string form is non-empty; an empty string or a null
                // value adds nothing.
                if (value != null && value.AsString.Length > 0)
                    ++result;
            }
            return result;
        }
    }
}
