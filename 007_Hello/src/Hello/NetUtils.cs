/*
 * Runs a demo that copies a sample project into a fresh working folder, opens the copy, recognizes
 * three sample images in a new batch and exports the project's results as XML files. The
 * constructor must finish before RunScenario, because it sets the project that RunScenario uses.
 * Main nests the usings so that the sample is disposed, closing the project, before the engine
 * loader is disposed.
 */
using FCEngine;
using System;
using System.IO;
using SharedTools;

namespace Hello
{
    class HelloSample: IDisposable
    {
        private EngineTools engineTools;
        private string samplesFolder;
        /// <summary>
        /// Set by PrepareProject and cleared by Dispose.
        /// </summary>
        private IProject project;


        /// <summary>
        /// Each of these paths is relative and is joined to the samples folder before use.
        /// </summary>
        private const string ProjectSourceLocation = @"SampleProjects\Hello\SampleProject";
        private const string WorkingDirectory = @"C#\Hello\WorkingDir";
        private const string ProjectName = "SampleProject.fcproj";
        private const string ImageLocation = @"SampleImages\Hello";
        /// <summary>
        /// The export target sits inside the working directory, so the next run deletes it along
        /// with the project copy.
        /// </summary>
        private const string ExportOutputLocation = @"C#\Hello\WorkingDir\Export";

        public HelloSample(EngineLoader engineLoader)
        {
            engineTools = new EngineTools(engineLoader);
            samplesFolder = FceConfig.GetSamplesFolder();

            PrepareProject();
        }

        public void RunScenario()
        {
            // A new batch is added on each run and is filled and recognized while it stays open.
            IBatch batch = project.Batches.AddNew();

            Console.WriteLine("Opening the batch...");
            batch.Open();

            Console.WriteLine("Adding images to process...");
            // The images are added in a fixed order, 1 to 3, so they keep that order in the batch.
            batch.AddImage(Path.Combine(samplesFolder, ImageLocation, "Invoices_1.tif"));
            batch.AddImage(Path.Combine(samplesFolder, ImageLocation, "Invoices_2.tif"));
            batch.AddImage(Path.Combine(samplesFolder, ImageLocation, "Invoices_3.tif"));

            Console.WriteLine("Recognizing...");
            batch.Recognize(null, RecognitionModeEnum.RM_Full, null);

            // The batch is closed before export, which goes through the project rather than the
            // batch.
            batch.Close();

            IExportParams exportParams = engineTools.Engine.CreateExportParams(ExportDestinationTypeEnum.EDT_File);

            IFileExportParams fileExportParams = exportParams.FileExportParams;
            fileExportParams.RootPath = Path.Combine(samplesFolder, ExportOutputLocation);
            fileExportParams.FileFormat = FileExportFormatEnum.FEF_XML;

            // XML files are written under the export root set above.
            project.Export(null, exportParams);
        }

        private void PrepareProject()
        {
            // The working directory under the samples folder, where the copy below is made, is
            // cleared so each run starts from a fresh copy.
            if (Directory.Exists(Path.Combine(samplesFolder, WorkingDirectory)))
            {
                // The delete is recursive, so files left by the last run, its exports included,
                // are removed too.
                Directory.Delete(Path.Combine(samplesFolder, WorkingDirectory), true);
            }

            var originalFolderPath = Path.Combine(samplesFolder, ProjectSourceLocation);
            var copyFolderPath = Path.Combine(samplesFolder, Path.Combine(WorkingDirectory, "ProjectCopy"));
            ProjectHelper.CopyProject(originalFolderPath, copyFolderPath);

            // The opened project is the copy, so recognition and export never change the sample
            // project itself.
            project = engineTools.Engine.OpenProject(Path.Combine(copyFolderPath, ProjectName));
        }

        public void Dispose()
        {
            // The null check and reset let Dispose run more than once without closing the project
            // twice.
            if (project != null)
            {
                project.Close();
                project = null;
            }
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            // Initialize FlexiCapture Engine and load project samples
            using (EngineLoader engineLoader = new EngineLoader())
                using (HelloSample helloSample = new HelloSample(engineLoader))
            {
                // Only failures in RunScenario are caught here, and only their message is printed;
                // a failure in the HelloSample constructor escapes Main.
                try
                {
                    // Process images and export recognition results as XML
                    helloSample.RunScenario();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }
    }
}
