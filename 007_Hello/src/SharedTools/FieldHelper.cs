/*
 * Reads verification feedback and vendor records from JSON files, and turns the field layout of
 * recognized documents into feedback items. It also searches documents and field definitions for a
 * field by name, and counts the fields that hold a value. Methods that read a document wrap the
 * walk in Open and Close with useOCResult set, so each document is left closed. The field search
 * and the counting both recurse through sections, fields, field instances and their children.
 */
using FCEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SharedTools.LineItemsTools;

namespace SharedTools
{
    public class FieldHelper
    {
        /// <summary>
        /// Each file's feedback is keyed by the BatchId of its first item; two files with the same
        /// BatchId make Dictionary.Add throw an ArgumentException.
        /// </summary>
        public static Dictionary<int, VerificationFeedback> GetFeedback(string[] verificationFiles)
        {
            Dictionary<int, VerificationFeedback> feedbackFiles = new Dictionary<int, VerificationFeedback>();
            foreach (string verificationFile in verificationFiles)
            {
                VerificationFeedback feedaback = GetFeedbackFromFile(verificationFile);

                feedbackFiles.Add(feedaback[0].BatchId, feedaback);
            }

            return feedbackFiles;
        }

        public static LIVerificationData GetLIFeedbackFromFile(string fileName)
        {
            var jsonText = File.ReadAllText(fileName);
            return LIVerificationFeedback.ReadFromJson(jsonText);
        }

        public static VerificationFeedback GetFeedbackFromFile(string fileName)
        {
            var jsonText = File.ReadAllText(fileName);
            return VerificationFeedback.ReadFromJson(jsonText);
        }

        public static VendorRecords GetVendorRecordsFromFile(string fileName)
        {
            var jsonText = File.ReadAllText(fileName);
            return VendorRecords.ReadFromJson(jsonText);
        }

        /// <summary>
        /// Builds one item per field full name in a document, holding one rectangle per block of
        /// that field. For example, a field whose blocks are on pages 0 and 2 gives one item with
        /// two rectangles. Each block is matched by a linear scan over the items built so far.
        /// </summary>
        private static List<VerificationFeedbackItem> GetDocumentLayoutAsVerificationFeedback(IDocument document, int batchId)
        {
            var res = new List<VerificationFeedbackItem>();

            document.Open(useOCResult: true);

            foreach (object pgObj in document.Pages)
            {
                IPage page = (IPage)pgObj;

                foreach (object btObj in page.Blocks)
                {
                    IBlock block = (IBlock)btObj;

                    VerificationFeedbackItem item = new VerificationFeedbackItem();

                    // The page index is stored with the block region, so rectangles from different
                    // pages stay apart inside one item.
                    PagePinnedRectangle newRectangle = new PagePinnedRectangle(page.Index, block.Region);

                    bool mustAddItem = true;
                    foreach (var existingItem in res)
                    {
                        if (existingItem.FieldFullName == block.Field.FullName)
                        {
                            existingItem.PagePinnedRectangles.Add(newRectangle);
                            mustAddItem = false;
                            break;
                        }
                    }

                    if (mustAddItem)
                    {
                        item.BatchId = batchId;
                        item.DocumentId = document.Id;
                        item.FieldFullName = block.Field.FullName;

                        item.PagePinnedRectangles.Add(newRectangle);
                        res.Add(item);
                    }
                }
            }

            document.Close(useOCResult: true);

            return res;
        }

        /// <summary>
        /// Opens the batch and collects each document's items in document order. Items are grouped
        /// only within a document, so a field that appears in two documents gives two items.
        /// </summary>
        public static List<VerificationFeedbackItem> GetLayoutAsVerificationFeedback(FCEngine.IBatch batch)
        {
            batch.Open();
            List<VerificationFeedbackItem> res = new List<VerificationFeedbackItem>();
            foreach (object dObj in batch.Documents)
            {
                IDocument document = (IDocument)dObj;
                var items = GetDocumentLayoutAsVerificationFeedback(document, batch.Id);
                res.AddRange(items);
            }
            batch.Close();
            return res;
        }

        /// <summary>
        /// Depth first: each definition is checked by its short Name before its children, and the
        /// first match is returned. Null means no match anywhere in the tree.
        /// </summary>
        public static IFieldDefinition FindFieldDefinitionByName(IFieldDefinitions parentCollection, string fieldName)
        {
            foreach (object obj in parentCollection)
            {
                IFieldDefinition def = (IFieldDefinition)obj;
                if (def.Name == fieldName)
                {
                    return def;
                }
                else if (def.Children != null && def.Children.Count > 0)
                {
                    var found = FindFieldDefinitionByName(def.Children, fieldName);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Matches on FullName, searching from the document's sections downward; this method does
        /// not open the document itself.
        /// </summary>
        public static IField FindField(IDocument document, string fieldFullName)
        {
            return FindField(document.Sections, fieldFullName);
        }

        public static string GetTextFieldValue(IDocument document, string fieldFullName)
        {
            var field = FindField(document, fieldFullName);
            // A field that is missing or not a text field gives an empty string rather than null.
            return field != null && field.Type == FieldTypeEnum.ftText
                ? field.Value.AsText.PlainText
                : string.Empty;
        }

        /// <summary>
        /// Prints the document title, then sums the counts of the children of every section. The
        /// document is closed on both return paths.
        /// </summary>
        public static int CalculateFoundFieldsNumber(IDocument document)
        {
            int foundFields = 0;
            document.Open(useOCResult: true);
            Console.WriteLine("Checking document \"" + document.Title + "\"");
            if (document.Sections == null)
            {
                document.Close(useOCResult: true);
                return 0;
            }
            foreach (IField section in document.Sections)
            {
                foundFields += CalculateFoundFieldsInChildren(section.Children);
            }
            document.Close(useOCResult: true);
            return foundFields;
        }

        /// <summary>
        /// Works with FindField(IFields) in mutual recursion: each instance is checked by full name
        /// first, and then its children are searched.
        /// </summary>
        private static IField FindFieldInInstances(IFieldInstances fieldInstances, string fieldFullName)
        {
            if (fieldInstances == null) return null;

            foreach (IField inst in fieldInstances)
            {
                if (inst.FullName == fieldFullName)
                    return inst;

                var fld = FindField(inst.Children, fieldFullName);
                if (fld != null) return fld;
            }
            return null;
        }

        /// <summary>
        /// For each field the search checks the field itself, then its instances, then its
        /// children. Because instances are searched before children, a match inside an instance is
        /// returned first.
        /// </summary>
        private static IField FindField(IFields fields, string fieldFullName)
        {
            if (fields == null) return null;

            foreach (IField field in fields)
            {
                if (field.FullName == fieldFullName)
                    return field;

                var fld = FindFieldInInstances(field.Instances, fieldFullName);
                if (fld != null) return fld;

                fld = FindField(field.Children, fieldFullName);

                if (fld != null) return fld;
            }

            return null;
        }

        /// <summary>
        /// A field with instances is counted only through those instances, and the continue skips
        /// that field's own children. A node with children is recursed into; a leaf counts 1 when
        /// its value's string is not empty. For example, a table with 3 row instances, each holding
        /// two cells of which one is filled, counts 3.
        /// </summary>
        private static int CalculateFoundFieldsInChildren(FCEngine.IFields fields)
        {
            int foundFields = 0;


            foreach (IField childField in fields)
            {
                FCEngine.IFieldInstances instances = childField.Instances;
                if (instances != null)
                {
                    foreach (IField instance in instances)
                    {
                        FCEngine.IFields instanceChildren = instance.Children;
                        if (instanceChildren != null && instanceChildren.Count > 0)
                        {
                            foundFields += CalculateFoundFieldsInChildren(instanceChildren);
                        }
                        else if (instance.Value != null && instance.Value.AsString.Length > 0)
                        {
                            foundFields++;
                        }
                    }
                    continue;
                }
                FCEngine.IFields childFieldChildren = childField.Children;
                if (childFieldChildren != null && childFieldChildren.Count > 0)
                {
                    foundFields += CalculateFoundFieldsInChildren(childFieldChildren);
                }
                else if (childField.Value != null && childField.Value.AsString.Length > 0)
                {
                    foundFields++;
                }
            }

            return foundFields;
        }
    }
}
