/*
 * Static helpers over engine documents, field definitions and verification feedback. Feedback JSON
 * files are loaded into objects and grouped by batch id, and a recognized batch's block layout can
 * be turned back into feedback items grouped per field. Field lookups walk nested collections
 * depth-first: definitions by their short Name, and document fields by FullName through both child
 * fields and multi-instance values. CalculateFoundFieldsNumber counts leaf fields and instances
 * whose value text is non-empty.
 */
using FCEngine;
using System;
using System.Collections.Generic;
using System.IO;

namespace SharedTools
{
    public class FieldHelper
    {
        public static Dictionary<int, VerificationFeedback> GetFeedback(string[] verificationFiles)
        {
            Dictionary<int, VerificationFeedback> dictOfVerificationData = new Dictionary<int, VerificationFeedback>();

            foreach (var verificationFile in verificationFiles)
            {
                var oneDraFile = GetFeedbackFromFile(verificationFile);

                // The key is the BatchId of the first feedback item in the file; two files with
                // the same batch id make Add throw ArgumentException.
                dictOfVerificationData.Add(oneDraFile[0].BatchId, oneDraFile);
            }

            return dictOfVerificationData;
        }

        public static LineItemsTools.LIVerificationData GetLIFeedbackFromFile(string fileName)
        {
            return LineItemsTools.LIVerificationFeedback.ReadFromJson(File.ReadAllText(fileName));
        }

        public static VerificationFeedback GetFeedbackFromFile(string fileName)
        {
            return VerificationFeedback.ReadFromJson(File.ReadAllText(fileName));
        }

        public static VendorRecords GetVendorRecordsFromFile(string fileName)
        {
            return VendorRecords.ReadFromJson(File.ReadAllText(fileName));
        }

        private static List<VerificationFeedbackItem> GetDocumentLayoutAsVerificationFeedback(IDocument document, int batchId)
        {
            List<VerificationFeedbackItem> docLayout = new List<VerificationFeedbackItem>();
            // Blocks are grouped by field full name. The first block of a field creates an item,
            // and any later block of the same field, on any page, adds its rectangle to that item;
            // for example, a field with blocks on pages 0 and 2 yields one item with two
            // page-pinned rectangles.
            document.Open();
            foreach (IPage page in document.Pages)
            {
                foreach (IBlock block in page.Blocks)
                {
                    VerificationFeedbackItem layoutField = new VerificationFeedbackItem();
                    PagePinnedRectangle rectangle = new PagePinnedRectangle(page.Index, block.Region);
                    // isMerged stays true only when no existing item matched, which is the case
                    // that creates a new item.
                    bool isMerged = true;
                    foreach (VerificationFeedbackItem markupField in docLayout)
                    {
                        if (markupField.FieldFullName == block.Field.FullName)
                        {
                            markupField.PagePinnedRectangles.Add(rectangle);
                            isMerged = false;
                            break;
                        }
                    }
                    if (isMerged)
                    {
                        layoutField.BatchId = batchId;
                        layoutField.DocumentId = document.Id;
                        layoutField.FieldFullName = block.Field.FullName;
                        layoutField.PagePinnedRectangles.Add(rectangle);
                        docLayout.Add(layoutField);
                    }
                }
            }
            // The document is opened for the walk and closed before the items are returned.
            document.Close();
            return docLayout;
        }

        public static List<VerificationFeedbackItem> GetLayoutAsVerificationFeedback(IBatch batch)
        {
            batch.Open();
            List<VerificationFeedbackItem> batchLayout = new List<VerificationFeedbackItem>();
            foreach (IDocument document in batch.Documents)
            {
                // Every item is stamped with this batch's Id, and the items of all documents are
                // concatenated in document order.
                List<VerificationFeedbackItem> docLayout = GetDocumentLayoutAsVerificationFeedback(document, batch.Id);
                batchLayout.AddRange(docLayout);
            }
            batch.Close();
            return batchLayout;
        }

        public static IFieldDefinition FindFieldDefinitionByName(IFieldDefinitions parentCollection, string fieldName)
        {
            // Depth-first, pre-order search on the short Name, not the full name. A parent is
            // checked before its children, so when two nested definitions share a name, the one
            // met first in this order wins; null is returned when nothing matches.
            foreach (IFieldDefinition fieldDefinition in parentCollection)
            {
                if (fieldDefinition.Name == fieldName)
                {
                    return fieldDefinition;
                }
                if (fieldDefinition.Children != null)
                {
                    // Children are searched only when the collection exists and is non-empty.
                    IFieldDefinition result = fieldDefinition.Children.Count > 0 ?
                        FindFieldDefinitionByName(fieldDefinition.Children, fieldName) : null;
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }

        public static IField FindField(IDocument document, string fieldFullName)
        {
            // The full-name search starts from the document's sections.
            return FindField(document.Sections,
                    fieldFullName);
        }

        public static string GetTextFieldValue(IDocument document, string fieldFullName)
        {
            IField field = FindField(document, fieldFullName);
            // An empty string is returned both when the field is missing and when it is not a Text
            // field, so an empty result does not show which case occurred.
            if (field != null && field.Type == FieldTypeEnum.Text)
            {
                return field.Value.AsText.PlainText;
            }
            return string.Empty;
        }

        // counts "found" fields; i.e. fields which have a value assigned
        // works through all levels of nesting: multi-instance fields, tables, etc...
        public static int CalculateFoundFieldsNumber(IDocument document)
        {
            int foundFieldsNum = 0;
            document.Open();
            Console.WriteLine("Checking document \"" + document.Title + "\"");
            if (document.Sections == null)
            {
                return 0;
            }
            // Sections themselves are never counted; only the fields nested below each section
            // are.
            foreach (IField section in document.Sections)
            {
                foundFieldsNum += CalculateFoundFieldsInChildren(section.Children);
            }
            document.Close();

            return foundFieldsNum;
        }

        private static IField FindFieldInInstances(IFieldInstances fieldInstances, string fieldFullName)
        {
            if (fieldInstances == null)
            {
                return null;
            }
            // Each instance is matched on its own FullName, then its child fields are searched
            // through FindField, which in turn searches their instances, so the two methods
            // recurse into each other.
            foreach (IField fieldInstance in fieldInstances)
            {
                if (fieldInstance.FullName == fieldFullName)
                {
                    return fieldInstance;
                }
                IField field = FindField(fieldInstance.Children, fieldFullName);
                if (field != null)
                {
                    return field;
                }
            }
            return null;
        }

        private static IField FindField(IFields fields, string fieldFullName)
        {
            if (fields == null)
            {
                return null;
            }
            // For each field the order is the field itself, then its instances, then its children;
            // the first match in this order is returned.
            foreach (IField field in fields)
            {
                if (field.FullName == fieldFullName)
                {
                    return field;
                }
                IField instance = FindFieldInInstances(field.Instances, fieldFullName);
                if (instance != null)
                {
                    return instance;
                }
                IField child = FindField(field.Children, fieldFullName);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        private static int CalculateFoundFieldsInChildren(IFields fields)
        {
            int foundFieldsNum = 0;
            foreach (IField field in fields)
            {
                // A field with a non-null Instances collection is counted only through its
                // instances, and the continue skips its own children and value. An instance with
                // children is counted through those children; otherwise it counts 1 if its value
                // text is non-empty. For example, a field with two instances, each with three
                // child fields that have no instances and two of which hold non-empty values, adds
                // 4.
                IFieldInstances instances = field.Instances;
                if (instances != null)
                {
                    foreach (IField instance in instances)
                    {
                        IFields instanceChildren = instance.Children;
                        if (instanceChildren != null && instanceChildren.Count > 0)
                        {
                            foundFieldsNum += CalculateFoundFieldsInChildren(instanceChildren);
                        }
                        else if (instance.Value != null && instance.Value.AsString.Length > 0)
                        {
                            foundFieldsNum++;
                        }
                    }
                    continue;
                }
                IFields children = field.Children;
                if (children != null && children.Count > 0)
                {
                    foundFieldsNum += CalculateFoundFieldsInChildren(children);
                }
                else
                {
                    // A leaf field counts 1 when its value text is non-empty; a null value or an
                    // empty string counts 0.
                    IFieldValue value = field.Value;
                    if (value != null && value.AsString.Length > 0)
                    {
                        foundFieldsNum++;
                    }
                }
            }
            return foundFieldsNum;
        }
    }
}
