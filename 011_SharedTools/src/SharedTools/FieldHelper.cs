/*
 * Static helpers over the engine's batch, document and field trees. They load verification
 * feedback, line-item data and vendor records from JSON files, and convert a batch's recognized
 * block layout into feedback items grouped by field. They also find field definitions or fields by
 * name through depth-first recursion, and count fields holding non-empty values. FindField and
 * FindFieldInInstances are mutually recursive, walking field, instances, then children. The batch
 * and document helpers open their object before traversal and close it afterwards.
 */
using System;
using System.Collections.Generic;
using FCEngine;
using SharedTools.LineItemsTools;

namespace SharedTools
{
    public class FieldHelper
    {
        /// <summary>
        /// The key is the BatchId of each file's first item: an empty file throws on index 0, and
        /// two files sharing a batch id throw ArgumentException.
        /// </summary>
        public static Dictionary<int, VerificationFeedback> GetFeedback(string[] verificationFiles)
        {
            var result = new Dictionary<int, VerificationFeedback>();

            foreach (var filePath in verificationFiles)
            {
                var feedback = GetFeedbackFromFile(filePath);
                result.Add(feedback[0].BatchId, feedback);
            }

            return result;
        }

        public static LIVerificationData GetLIFeedbackFromFile(string fileName)
        {
            return LIVerificationFeedback.ReadFromJson(System.IO.File.ReadAllText(fileName));
        }

        public static VerificationFeedback GetFeedbackFromFile(string fileName)
        {
            return VerificationFeedback.ReadFromJson(System.IO.File.ReadAllText(fileName));
        }

        public static VendorRecords GetVendorRecordsFromFile(string fileName)
        {
            return VendorRecords.ReadFromJson(System.IO.File.ReadAllText(fileName));
        }

        /// <summary>
        /// Items are collected document by document in batch order, so items from different
        /// documents stay separate even when field names repeat.
        /// </summary>
        public static List<VerificationFeedbackItem> GetLayoutAsVerificationFeedback(IBatch batch)
        {
            batch.Open();

            List<VerificationFeedbackItem> result = new List<VerificationFeedbackItem>();

            foreach (IDocument document in batch.Documents)
            {
                var documentBlocks = GetDocumentLayoutAsVerificationFeedback(document, batch.Id);
                result.AddRange(documentBlocks);
            }

            batch.Close();

            return result;
        }

        /// <summary>
        /// Produces one item per distinct field full name within the document, and each further
        /// block of that field adds its rectangle. Example: blocks of field "Total" on pages 0 and
        /// 1 give one item with two rectangles. The match is a linear scan over items built so far.
        /// </summary>
        private static List<VerificationFeedbackItem> GetDocumentLayoutAsVerificationFeedback(IDocument document, int batchId)
        {
            var result = new List<VerificationFeedbackItem>();

            document.Open(true);
            foreach (IPage page in document.Pages)
            {
                foreach (IBlock block in page.Blocks)
                {
                    // A new item is built for every block but is added only when no item for this
                    // field exists yet.
                    VerificationFeedbackItem newItem = new VerificationFeedbackItem();
                    var pageRectangle = new PagePinnedRectangle(page.Index, block.Region);

                    bool fieldFound = false;
                    foreach (var existingItem in result)
                    {
                        if (existingItem.FieldFullName == block.Field.FullName)
                        {
                            existingItem.PagePinnedRectangles.Add(pageRectangle);
                            fieldFound = true;
                            break;
                        }
                    }

                    if (false == fieldFound)
                    {
                        newItem.BatchId = batchId;
                        newItem.DocumentId = document.Id;
                        newItem.FieldFullName = block.Field.FullName;
                        newItem.PagePinnedRectangles.Add(pageRectangle);
                        result.Add(newItem);
                    }
                }
            }
            document.Close(true);

            return result;
        }

        /// <summary>
        /// Pre-order search: each definition is tested before its children, and the first match in
        /// that order is returned, or null if none matches. It compares Name, not the full name.
        /// </summary>
        public static IFieldDefinition FindFieldDefinitionByName(IFieldDefinitions parentCollection, string fieldName)
        {
            foreach (IFieldDefinition fieldDefinition in parentCollection)
            {
                if (fieldDefinition.Name == fieldName)
                {
                    return fieldDefinition;
                }

                if (fieldDefinition.Children != null && fieldDefinition.Children.Count > 0)
                {
                    IFieldDefinition foundDefinition = FindFieldDefinitionByName(fieldDefinition.Children, fieldName);
                    if (foundDefinition != null)
                    {
                        return foundDefinition;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches for a Field in the Document with the supplied name.
        /// If there are multiple fields with the same name, only the first one will be returned.
        /// </summary>
        /// <param name="document">Document object.</param>
        /// <param name="fieldFullName">Field name.</param>
        /// <returns>Field instance, if there is a field with this name, otherwise - null.</returns>
        public static IField FindField(IDocument document, string fieldFullName)
        {
            return FindField(document.Sections, fieldFullName);
        }

        /// <summary>
        /// Returns an empty string both when the field is absent and when it is not a text field,
        /// so callers cannot tell these cases apart.
        /// </summary>
        public static string GetTextFieldValue(IDocument document, string fieldFullName)
        {
            IField field = FindField(document, fieldFullName);
            if (field != null && field.Type == FieldTypeEnum.FieldTypeText)
            {
                return field.Value.AsText.PlainText;
            }

            return string.Empty;
        }

        public static int CalculateFoundFieldsNumber(IDocument document)
        {
            int result = 0;

            document.Open(true);

            Console.WriteLine("Checking document \"" + document.Title + "\"");
            // A document without sections counts as zero found fields.
            if (document.Sections == null)
            {
                return 0;
            }

            // Each section is treated as a field, and only its children are counted; a section's
            // own value never adds to the total.
            foreach (IField section in document.Sections)
            {
                result += CalculateFoundFieldsInChildren(section.Children);
            }

            document.Close(true);

            return result;
        }

        /// <summary>
        /// For each instance, the instance itself is tested, then its children are searched; the
        /// first match wins.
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
        /// For each field, the search order is the field itself, then its instances, then its
        /// direct children.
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

                IField foundField = FindFieldInInstances(field.Instances, fieldFullName);
                if (foundField != null)
                {
                    return foundField;
                }

                foundField = FindField(field.Children, fieldFullName);
                if (foundField != null)
                {
                    return foundField;
                }
            }
            return null;
        }

        /// <summary>
        /// Counts only leaves: a field or instance with children is recursed into, and a childless
        /// one counts 1 when its value string is non-empty. Example: a repeating field with three
        /// instances, each having two children of which one is filled, contributes 3.
        /// </summary>
        private static int CalculateFoundFieldsInChildren(IFields fields)
        {
            int result = 0;

            foreach (IField childField in fields)
            {
                IFieldInstances instances = childField.Instances;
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
                    // Once a field has an Instances collection, its own Children and Value are
                    // skipped, even when the collection is empty.
                    continue;
                }
                IFields children = childField.Children;
                if (children != null && children.Count > 0)
                {
                    result += CalculateFoundFieldsInChildren(children);
                }
                else
                {
                    IFieldValue value = childField.Value;
                    if (value != null && value.AsString.Length > 0)
                    {
                        result++;
                    }
                }
            }

            return result;
        }
    }
}
