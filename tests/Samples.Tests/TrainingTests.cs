/*
 * Runs the training samples and checks the counts they print before and after training. With
 * RunOnCopy it also breaks one input of a sample to check the error path: the sample must report
 * the problem and finish without an unhandled exception.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Samples.Tests
{
    public class TrainingTests
    {
        [Fact]
        public void FieldExtractionTrainingFindsMoreFieldsAfterTraining()
        {
            // There are six "Found N field(s)." lines: the first three, compared sorted, hold 0, 1
            // and 1 before training, and the last three hold 4 each after training.
            int[] counts = Sample.Numbers(Sample.Run("FieldExtractionTraining"), @"Found (\d+) field\(s\)\.");
            Assert.Equal(6, counts.Length);
            Assert.Equal(new[] { 0, 1, 1 }, counts.Take(3).OrderBy(c => c));
            Assert.Equal(new[] { 4, 4, 4 }, counts.Skip(3));
        }

        [Fact]
        public void FeedbackForNoTrainingBatchIsReported()
        {
            string output = Sample.RunOnCopy("FieldExtractionTraining", samples =>
            {
                string feedback = Path.Combine(samples, "SampleData", "FieldExtractionTraining", "WinWill_feedback.json");
                // BatchId 3 becomes 9, which no training batch has, so the lookup fails with a
                // missing-key message and only the three counts from before training are printed.
                File.WriteAllText(feedback, File.ReadAllText(feedback).Replace("\"BatchId\": 3", "\"BatchId\": 9"));
            });
            Assert.Contains("not present in the dictionary", output);
            Assert.DoesNotContain("Unhandled", output);
            Assert.Equal(3, Sample.Numbers(output, @"Found (\d+) field\(s\)\.").Length);
        }

        [Fact]
        public void InvoiceCountsGrowAfterVendorRecordsAndAfterTraining()
        {
            // Three counts in order: 1 at first, 7 once vendor records are added, and 9 after
            // training.
            Assert.Equal(new[] { 1, 7, 9 }, Sample.Numbers(Sample.Run("InvoiceProcessingAndTraining"), @"Found fields count: (\d+)"));
        }

        [Fact]
        public void InvoiceVendorMissingFromTheRecordsIsReported()
        {
            string output = Sample.RunOnCopy("InvoiceProcessingAndTraining", samples =>
            {
                string vendors = Path.Combine(samples, "SampleData", "InvoiceProcessingAndTraining", "Vendors.json");
                // Renaming the vendor in the records leaves the invoice's vendor with no match;
                // both counts stay at 1, and the out-of-range error is reported instead of ending
                // the run.
                File.WriteAllText(vendors, File.ReadAllText(vendors).Replace("Sol La Si Hotel", "Sol Y Mar"));
            });
            Assert.Equal(new[] { 1, 1 }, Sample.Numbers(output, @"Found fields count: (\d+)"));
            Assert.Contains("out of range", output);
            Assert.DoesNotContain("Unhandled", output);
        }

        [Fact]
        public void LineItemsShowTheColumnsThatTrainingTaught()
        {
            // Splitting on the header gives the text before the first printout plus one piece per
            // printout, so three pieces mean two printouts: [1] before training and [2] after.
            string[] printouts = Sample.Run("LineItemsTraining").Replace("\r", "").Split(new[] { "Line item fields:" }, System.StringSplitOptions.None);
            Assert.Equal(3, printouts.Length);
            string row = "-----------------------\nDescription:Washers 8mm\n";
            // Before training the Washers row shows Description and Amount only; after training it
            // and the Hex nuts row also show Quantity and UnitPrice.
            Assert.Contains(row + "Amount:10.00\n", printouts[1]);
            Assert.DoesNotContain("Quantity:", printouts[1]);
            Assert.Contains(row + "Quantity:200\nUnitPrice:0.05\nAmount:10.00\n", printouts[2]);
            Assert.Contains("Description:Hex nuts M8\nQuantity:150\nUnitPrice:0.08\nAmount:12.00", printouts[2]);
        }

        [Fact]
        public void NlpTrainingFindsTheSegmentsAndResultsOfTheWorkingLease()
        {
            // A single count line is expected, holding 8 fields.
            Assert.Equal(new[] { 8 }, Sample.Numbers(Sample.Run("NlpTraining"), @"Found fields count: (\d+)"));
        }

        [Fact]
        public void NlpModelWithAMissingResultFieldMakesTheDefinitionInvalid()
        {
            string output = Sample.RunOnCopy("NlpTraining", samples =>
            {
                string project = Path.Combine(samples, "SampleProjects", "NlpTraining", "OriginalLeaseNLP", "OriginalLeaseNLP.fcproj");
                // Replacing the quoted name "RentBSeg" with "RentB" in the project JSON changes
                // which field that entry names; the sample must then report the definition invalid
                // and print no count.
                File.WriteAllText(project, File.ReadAllText(project).Replace("\"RentBSeg\"", "\"RentB\""));
            });
            Assert.Contains("The document definition is invalid.", output);
            Assert.DoesNotContain("Found fields count", output);
        }

        [Fact]
        public void ClassificationSortsEachWorkingImageIntoTheFolderOfItsClass()
        {
            string output = Sample.Run("Classification");
            Assert.Contains("Progress: 100%", output);
            Assert.Contains("Sorting progress: 100%", output);
            string workingDir = Path.Combine(Sample.SamplesFolder, "C#", "Classification", "WorkingDir");
            foreach (string variant in new[] { "Invoice", "PurchaseOrder", "Receipt" })
            {
                // Each class folder Form_<variant> must hold exactly that class's images 11 and
                // 12, compared sorted by name.
                Assert.Equal(new[] { variant + "_11.tif", variant + "_12.tif" },
                    Directory.GetFiles(Path.Combine(workingDir, "Form_" + variant)).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void ClassificationSkipsImagesOfNoKnownClass()
        {
            string output = Sample.RunOnCopy("Classification", samples =>
            {
                foreach (string image in Directory.GetFiles(Path.Combine(samples, "SampleImages", "Classification", "All")))
                {
                    // Every image is overwritten with text that fits no known class, and sorting
                    // must still finish and print its success line.
                    File.WriteAllText(image, "Zzz: 42");
                }
            });
            Assert.Contains("Test images have been sorted successfully.", output);
            Assert.DoesNotContain("Unhandled", output);
        }
    }
}
