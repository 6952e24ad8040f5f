/*
 * Static helpers for loading feedback and vendor records from JSON files, turning a batch's block
 * layout into feedback items, and searching or counting fields. Full-name lookup alternates
 * between FindField over field collections and FindFieldInInstances over repeated instances, so
 * fields inside table rows are reached. FindFieldDefinitionByName searches definitions by short
 * name instead. The layout and counting methods open the batch or document they read and close it
 * again.
 */
using FCEngine;
using Newtonsoft.Json;
using SharedTools.LineItemsTools;
using System;
using System.Collections.Generic;
using System.IO;

namespace SharedTools
{
    public class FieldHelper
    {
        /// <summary>
        /// Builds a map from batch id to feedback, expecting one file per batch. The key is the
        /// BatchId of each file's first item, and two files with the same batch id make
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public static Dictionary<int, VerificationFeedback> GetFeedback(string[] verificationFiles)
        {
            Dictionary<int, VerificationFeedback> feedback =
                new Dictionary<int, VerificationFeedback>();
            foreach (string fileName in verificationFiles)
            {
                VerificationFeedback current = GetFeedbackFromFile(fileName);
                feedback.Add(current[0].BatchId, current);
            }
            return feedback;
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
        /// Groups the document's blocks by field full name. The first block of a field creates an
        /// item tagged with the batch and document ids, and later blocks of that field only add
        /// their rectangle. Example: blocks for A on page 0, B on page 0 and A on page 1 give two
        /// items, A with two rectangles and B with one. The search over existing items is linear,
        /// so the cost grows with fields times blocks.
        /// </summary>
        private static List<VerificationFeedbackItem> GetDocumentLayoutAsVerificationFeedback(
           IDocument document, int batchId)
        {
            List<VerificationFeedbackItem> verificationFeedback = new List<VerificationFeedbackItem>();

            document.Open(true);

            foreach (IPage page in document.Pages)
            {
                foreach (IBlock block in page.Blocks)
                {
                    // Created for every block but added only when its field has no item yet.
                    VerificationFeedbackItem item = new VerificationFeedbackItem();
                    PagePinnedRectangle pageRectangle =
                        new PagePinnedRectangle(page.Index, block.Region);
                    bool newField = true;
                    foreach (VerificationFeedbackItem existingItem in verificationFeedback)
                    {
                        if (existingItem.FieldFullName == block.Field.FullName)
                        {
                            existingItem.PagePinnedRectangles.Add(pageRectangle);
                            newField = false;
                            break;
                        }
                    }
                    if (newField)
                    {
                        item.BatchId = batchId;
                        item.DocumentId = document.Id;
                        item.FieldFullName = block.Field.FullName;
                        item.PagePinnedRectangles.Add(pageRectangle);
                        verificationFeedback.Add(item);
                    }
                }
            }

            document.Close(true);

            return verificationFeedback;
        }


        /// <summary>
        /// Concatenates the per-document results in document order. Grouping happens within one
        /// document only, so the same field on two documents yields two separate items.
        /// </summary>
        public static List<VerificationFeedbackItem> GetLayoutAsVerificationFeedback(IBatch batch)
        {
            batch.Open();
            List<VerificationFeedbackItem> verificationFeedback = new List<VerificationFeedbackItem>();
            foreach (IDocument doc in batch.Documents)
            {
                List<VerificationFeedbackItem> feedback =
                    GetDocumentLayoutAsVerificationFeedback(doc, batch.Id);
                verificationFeedback.AddRange(feedback);
            }
            batch.Close();
            return verificationFeedback;
        }

        /// <summary>
        /// Depth-first search by short Name, not full name. Each definition is checked before its
        /// children, and the first match in that order wins, so a same-named field nested under an
        /// earlier sibling is found before a later top-level one. Returns null if nothing matches.
        /// </summary>
        public static IFieldDefinition FindFieldDefinitionByName(
            IFieldDefinitions parentCollection, string fieldName)
        {
            foreach (IFieldDefinition field in parentCollection)
            {
                if (field.Name == fieldName)
                {
                    return field;
                }
                if (field.Children != null && field.Children.Count > 0)
                {
                    IFieldDefinition foundDefinition = FindFieldDefinitionByName(field.Children, fieldName);
                    if (foundDefinition != null)
                    {
                        return foundDefinition;
                    }
                }
            }
            return null;
        }

        // Return the first field that has the specified full name.  
        // Returns null if no field having this
        // full name.
        public static IField FindField(IDocument document, string fieldFullName)
        {
            return FindField(document.Sections, fieldFullName);
        }

        /// <summary>
        /// Returns an empty string both when the field is missing and when it is not a text field,
        /// so callers cannot tell those cases apart from an empty value.
        /// </summary>
        public static string GetTextFieldValue(IDocument document, string fieldFullName)
        {
            IField textField = FindField(document, fieldFullName);
            return (textField != null && textField.Type == FieldTypeEnum.kTextField) ? 
                textField.Value.AsText.PlainText : string.Empty;
        }

        /// <summary>
        /// Counts, across all sections, the leaf fields whose value reads as a non-empty string.
        /// </summary>
        public static int CalculateFoundFieldsNumber(IDocument document)
        {
            int foundFieldsNumber = 0;
            document.Open(true);
            Console.WriteLine("Checking document \"" + document.Title + "\"");
            // traverse all sections in the document
            if (document.Sections == null)
            {
                return 0;
            }
            foreach (IField section in document.Sections)
            {
                foundFieldsNumber += CalculateFoundFieldsInChildren(section.Children);
            }
            document.Close(true);
            return foundFieldsNumber;
        }

        /// <summary>
        /// The instance half of the mutual recursion with FindField: each instance is matched by
        /// full name first, and then its children are searched.
        /// </summary>
        private static IField FindFieldInInstances(IFieldInstances fieldInstances, string fieldFullName)
        {
            if (fieldInstances == null)
            {
                return null;
            }
            foreach (IField field in fieldInstances)
            {
                if (field.FullName == fieldFullName)
                {
                    return field;
                }
                IField foundField = FindField(field.Children, fieldFullName);
                if (foundField != null)
                {
                    return foundField;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks each field itself, then its instances, then its direct children, and returns the
        /// first match; this order decides which field wins when a full name occurs more than once.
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
                IField childField = FindFieldInInstances(field.Instances, fieldFullName);
                if (childField != null)
                {
                    return childField;
                }
                childField = FindField(field.Children, fieldFullName);
                if (childField != null)
                {
                    return childField;
                }
            }
            return null;
        }

        /// <summary>
        /// A field with instances is counted only through them, because the continue skips its own
        /// children and value. Each instance with children recurses, and otherwise counts one if
        /// its value text is non-empty. Fields without instances recurse into their children or
        /// count their own value. Example: three row instances, each holding two cells with text
        /// and one empty cell, add 6 when the cells have no instances of their own.
        /// </summary>
        private static int CalculateFoundFieldsInChildren(IFields fields)
        {
            int foundFieldsNumber = 0;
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
                            foundFieldsNumber += CalculateFoundFieldsInChildren(instanceChildren);
                        }
                        else if (instance.Value != null && instance.Value.AsString.Length > 0)
                        {
                            foundFieldsNumber++;
                        }
                    }
                    continue;
                }
                IFields children = field.Children;
                if (children != null && children.Count > 0)
                {
                    foundFieldsNumber +=
                        CalculateFoundFieldsInChildren(children);
                }
                else
                {
                    IFieldValue value = field.Value;
                    if (value != null && value.AsString.Length > 0)
                    {
                        foundFieldsNumber += 1;
                    }
                }
            }
            return foundFieldsNumber;
        }
    }
}
