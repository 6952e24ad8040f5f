/*
 * Runs the parallel processing console sample and checks that the pool reports its workers and
 * full progress, prints the elapsed time between the last 100% line and the stop message, and
 * exports every sample image exactly once.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Samples.Tests
{
    public class ParallelProcessingTests
    {
        [Fact]
        public void ThePoolExportsEveryImageOnce()
        {
            string output = Sample.Run("ParallelProcessingConsole");
            Assert.Contains("Number of workers:", output);
            Assert.Contains("Processed: 100%", output);
            // Assert.InRange takes the value, then the low and high bounds: the first "Elapsed
            // time:" must fall between the last "Processed: 100%" and "Stopped", and a missing
            // "Stopped" gives -1 as the upper bound and fails.
            Assert.InRange(output.IndexOf("Elapsed time:"), output.LastIndexOf("Processed: 100%"), output.IndexOf("Stopped"));
            string export = Path.Combine(Sample.SamplesFolder, "C#", "ParallelProcessing", "WorkingDir", "ProjectCopy", "Export");
            // Images are compared by content, sorted, not by file name; equal sorted lists mean
            // each input appears exactly once among the exported .tif files, with one .xml per
            // image.
            string[] images = Directory.GetFiles(Path.Combine(Sample.SamplesFolder, "SampleImages", "ParallelProcessing")).Select(File.ReadAllText).OrderBy(t => t).ToArray();
            Assert.Equal(images, Directory.GetFiles(export, "*.tif").Select(File.ReadAllText).OrderBy(t => t));
            Assert.Equal(images.Length, Directory.GetFiles(export, "*.xml").Length);
        }
    }
}
