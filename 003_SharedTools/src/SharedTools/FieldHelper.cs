/*
 * Helpers for reading saved verification data and walking a recognized document's field tree. The
 * ...FromFile methods read a whole file and pass its text to a type-specific JSON reader, and
 * GetFeedback collects several such files keyed by batch. GetLayoutAsVerificationFeedback opens a
 * batch and each of its documents to turn block regions into feedback items grouped by field. The
 * private FindField overloads and CalculateFoundFieldsInChildren recurse through sections,
 * children and repeated instances, either matching fields by full name or counting filled leaf
 * values.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using FCEngine;
using SharedTools.LineItemsTools;


namespace SharedTools 
{
    public class FieldHelper
    {
        /// <summary>
        /// Loads each file and keys its feedback by the BatchId of the first item. Dictionary.Add
        /// throws ArgumentException if two files report the same batch id.
        /// </summary>
        public static Dictionary<int, VerificationFeedback> GetFeedback(string[] verificationFiles)
        {
            Dictionary<int, VerificationFeedback> result = new Dictionary<int, VerificationFeedback>();
            foreach (var verificationFile in verificationFiles)
            {
                var batchVerificationFeedback = GetFeedbackFromFile(verificationFile);
                result.Add(batchVerificationFeedback[0].BatchId, batchVerificationFeedback);
            }
            return result;
        }

        /// <summary>
        /// Gets relevant LineItems data from the JSON file.
        /// </summary> 
        /// <param name="fileName">The path to the input data.</param> 
        /// <returns>The LineItems data of VerificationFeedback type.</returns>
        public static LIVerificationData GetLIFeedbackFromFile(string fileName)
        {
            return LIVerificationFeedback.ReadFromJson(File.ReadAllText(fileName));
        }

        /// <summary>
        /// Loads previously collected verification feedback for the batch from the file. 
        /// </summary>
        /// <param name="fileName">The path to the verification feedback file.</param>
        /// <returns>Verification feedback for the batch.</returns>
        public static VerificationFeedback GetFeedbackFromFile(string fileName)
        {
            return VerificationFeedback.ReadFromJson(File.ReadAllText(fileName));
        }

        /// <summary>
        /// Gets vendor records from the input data.
        /// </summary>
        /// <param name="fileName">The path to the input data.</param> 
        /// <returns>The list of vendor records.</returns>
        /// <remarks>That is a demo projects simple implementation, you can implement it any way that you need.</remarks>
        public static VendorRecords GetVendorRecordsFromFile(string fileName)
        {
            return VendorRecords.ReadFromJson(File.ReadAllText(fileName));
        }

        /// <summary>
        /// Obtains the found document information 
        /// </summary>
        /// <param name="document">The document for which the layout has been obtained.</param>
        private static List<VerificationFeedbackItem> GetDocumentLayoutAsVerificationFeedback(IDocument document, int batchId)
        {
            // Holds one item per field full name. Each block's rectangle is appended to the item
            // for its field, in page order and then block order.
            List<VerificationFeedbackItem> feedback = new List<VerificationFeedbackItem>();
            document.Open(true);
            foreach (IPage page in document.Pages)
            {
                foreach (IBlock fieldBlock in page.Blocks)
                {
                    VerificationFeedbackItem feedbackItem = new VerificationFeedbackItem();
                    // Keeps the page index with the region, so a field spread over several pages
                    // stays traceable.
                    PagePinnedRectangle pagePinnedRectangle = new PagePinnedRectangle(page.Index, fieldBlock.Region);
                    bool isNewField = true;
                    // Linear search for an item already made for this field, so a field found on
                    // pages 0 and 1 ends up as one item with two rectangles.
                    foreach (VerificationFeedbackItem existingFeedbackItem in feedback)
                    {
                        if (existingFeedbackItem.FieldFullName == fieldBlock.Field.FullName)
                        {
                            existingFeedbackItem.PagePinnedRectangles.Add(pagePinnedRectangle);
                            isNewField = false;
                            break;
                        }
                    }
                    if (isNewField)
                    {
                        feedbackItem.BatchId = batchId;
                        feedbackItem.DocumentId = document.Id;
                        feedbackItem.FieldFullName = fieldBlock.Field.FullName;
                        feedbackItem.PagePinnedRectangles.Add(pagePinnedRectangle);
                        feedback.Add(feedbackItem);
                    }
                }
            }
            document.Close(true);
            return feedback;
        }

        /// <summary>
        /// Provides verification session data at the batch level (doesn't add field Value).
        /// </summary>
        public static List<VerificationFeedbackItem> GetLayoutAsVerificationFeedback(IBatch batch)
        {
            // The batch has to be open while its documents are listed; each document is opened and
            // closed inside the helper.
            batch.Open();
            List<VerificationFeedbackItem> feedback = new List<VerificationFeedbackItem>();

            foreach (IDocument document in batch.Documents)
            {
                List<VerificationFeedbackItem> docFeedback = GetDocumentLayoutAsVerificationFeedback(document, batch.Id);
                feedback.AddRange(docFeedback);
            }

            batch.Close();
            return feedback;
        }

        /// <summary>
        /// Recursively searchs for a field definition with the specified name in the specified parent collection.
        /// </summary>
        /// <param name="parentCollection">A collection in which to search.</param>
        /// <param name="fieldName">A name of the searching field definition.</param>
        /// <returns>A field definition that exactly matches the given name, or 
        /// <b>null</b> it the search was unsuccessful.</returns>
        public static IFieldDefinition FindFieldDefinitionByName(IFieldDefinitions parentCollection, string fieldName)
        {
            // Depth-first, checking a definition before its children, so the first match in that
            // order wins even if a deeper definition has the same name.
            foreach (IFieldDefinition field in parentCollection)
            {
                if (field.Name == fieldName)
                {
                    return field;
                }
                else if (field.Children != null && field.Children.Count > 0)
                {
                    IFieldDefinition childField = FindFieldDefinitionByName(field.Children, fieldName);
                    if (childField != null)
                    {
                        return childField;
                    }
                }
            }
            return null;
        }
        public static IField FindField(IDocument document, string fieldFullName)
        {
            // The search starts at the document's sections and matches on full names, not short
            // names.
            return FindField(document.Sections, fieldFullName);
        }

        /// <summary>
        /// Returns an empty string both when the field is missing and when it is not a text field,
        /// so callers cannot tell these cases apart.
        /// </summary>
        public static string GetTextFieldValue(IDocument document, string fieldFullName)
        {
            IField field = FindField(document, fieldFullName);
            if (field is not null && field.Type == FieldTypeEnum.FT_TEXT)
            {
                return field.Value.AsText.PlainText;
            }
            return String.Empty;
        }

        /// <summary>
        /// Calculates found in the document fields number.
        /// </summary>
        /// <param name="document">The document which found field number should be calculated.</param>
        public static int CalculateFoundFieldsNumber(IDocument document)
        {
            int foundFieldNumber = 0;
            document.Open(true);

            Console.WriteLine($"Checking document \"{document.Title}\"");
            if (document.Sections == null)
            {
                return 0;
            }
            foreach (IField field in document.Sections)
            {
                foundFieldNumber += CalculateFoundFieldsInChildren(field.Children);
            }            

            document.Close(true);
            return foundFieldNumber;
        }

        /// <summary>
        /// For each instance, checks the instance itself and then its subtree. Works with
        /// FindField, which calls this method for every field's instances.
        /// </summary>
        private static IField FindFieldInInstances(IFieldInstances fieldInstances, string fieldFullName)
        {
            if (fieldInstances == null)
            {
                return null;
            }

            foreach (IField instance in fieldInstances)
            {
                if (instance.FullName == fieldFullName)
                {
                    return instance;
                }

                IField existingField = FindField(instance.Children, fieldFullName);
                if (existingField is not null)
                {
                    return existingField;
                }
            }

            return null;
        }

        /// <summary>
        /// For each field, checks the field itself, then its instances, then its children, and
        /// returns the first match. A null collection gives null.
        /// </summary>
        private static IField FindField(IFields fields, string fieldFullName)
        {
            if (fields == null)
            {
                return null;
            }

            foreach (IField field in fields)
            {
                if (field.FullName == fieldFullName)
                {
                    return field;
                }

                IField existingInstanceField = FindFieldInInstances(field.Instances, fieldFullName);
                if (existingInstanceField is not null)
                {
                    return existingInstanceField;
                }

                IField existingChildField = FindField(field.Children, fieldFullName);
                if (existingChildField is not null)
                {
                    return existingChildField;
                }
            }

            return null;
        }

        /// <summary>
        /// A field with instances is counted through those instances alone. Each instance is either
        /// recursed into or, if it has no children, counted once when its value text is non-empty.
        /// For example, a table of 3 rows, each with 2 filled cells, adds 6.
        /// </summary>
        private static int CalculateFoundFieldsInChildren(IFields fields)
        {
            int foundFieldNUmber = 0;
            foreach(IField field in fields)
            {
                IFieldInstances instances = field.Instances;
                if (instances != null)
                {
                    foreach (IField instance in instances)
                    {
                        IFields instanceChildren = instance.Children;
                        if (instanceChildren != null && instanceChildren.Count > 0)
                        {
                            foundFieldNUmber += CalculateFoundFieldsInChildren(instanceChildren);
                        }
                        else if (instance.Value != null && instance.Value.AsString.Length > 0)
                        {
                            foundFieldNUmber++;
                        }
                    }
                    // Skips the field's own children and value once its instances have been
                    // counted, so nothing is counted twice.
                    continue;
                }
                IFields children = field.Children;
                if (children != null && children.Count > 0)
                {
                    foundFieldNUmber += CalculateFoundFieldsInChildren(children);
                }
                else
                {
                    if (field.Value is not null && field.Value.AsString.Length > 0)
                    {
                        foundFieldNUmber += 1;
                    }                    
                }
            }
            return foundFieldNUmber;
        }

    }

}
