/*
 * Runs the Hello sample through Sample.Run and checks both what it prints and the XML files it
 * exports, then runs it with an empty Mono registry folder to see it report the missing settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Samples.Tests
{
    public class HelloTests
    {
        [Fact]
        public void HelloExportsTheValuesOfEachImageAndRunsAgain()
        {
            // Only the second run's output is checked, so the sample has to succeed again over the
            // working folder its first run left behind.
            Sample.Run("Hello");
            string output = Sample.Run("Hello");
            Assert.Equal("Opening the batch...\nAdding images to process...\nRecognizing...\n", output.Replace("\r", ""));
            string[] files = Directory.GetFiles(Path.Combine(Sample.SamplesFolder, "C#", "Hello", "WorkingDir", "Export"), "*.xml");
            // Each export file becomes a map from the Name attribute of every Field element to its
            // text; ToDictionary throws if one file names a field twice.
            var numbers = files.Select(f => XDocument.Load(f).Root.Elements("Field")
                .ToDictionary(e => (string)e.Attribute("Name"), e => e.Value)).ToList();
            Assert.Equal(new[] { "10-2041", "10-2042", "10-2043" }, numbers.Select(n => n["Invoice\\InvoiceNumber"]).OrderBy(n => n));
            Assert.Contains(numbers, n => n["Invoice\\Vendor"] == "Contoso Supplies" && n["Invoice\\Total"] == "89.90");
        }

        [Fact]
        public void HelloStopsOnAMissingSetting()
        {
            string emptyRegistry = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // An empty MONO_REGISTRY_PATH folder holds no settings key, so reading the samples
            // settings must fail.
            string output = Sample.Run("Hello", "", info => info.EnvironmentVariables["MONO_REGISTRY_PATH"] = emptyRegistry);
            Assert.Contains("Error in registry.", output);
        }
    }
}
