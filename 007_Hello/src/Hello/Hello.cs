/*
 * Runs a console sample that loads the native recognition engine, opens a sample project, replaces
 * its batches with one new batch holding three TIFF images, recognizes them, exports the results
 * as XLS files and unloads the engine. Main wraps the whole run: success prints "OK", while any
 * exception is printed as an error line followed by "Failure". The sample folder, license data and
 * DLL folder all come from VBSamplesConfig, which reads them from the registry. The engine must be
 * loaded before any project call, and it is unloaded in a finally block so it is released even
 * when a later step throws.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using FCEngine;
using Microsoft.VisualBasic;

namespace Hello
{
    internal static class Hello
    {
        [STAThread]
        public static void Main()
        {
            string text;
            // Any exception from the run is caught here, including registry errors and HRESULT
            // failures, so the process prints a status line instead of ending with an unhandled
            // exception.
            try
            {
                processImages();
                text = "OK";
                trace(ref text);
            }
            catch (Exception e)
            {
                text = e.Message;
                reportError(ref text);
                text = "Failure";
                trace(ref text);
            }
        }

        public static void processImages()
        {
            string text = "Loading FlexiCapture SDK engine...";
            trace(ref text);
            // Loading happens outside the try, so the finally block only runs after an engine was
            // obtained; a load failure goes straight to Main without an unload call.
            IEngine Engine = loadEngine();

            try
            {
                string samplesFolder = VBSamplesConfig.GetSamplesFolder();

                Engine.MessagesLanguage = MessagesLanguageEnum.ML_English;
                Engine.StartLogging(Path.Combine(samplesFolder, "VB.Net\\Hello\\Log.txt"), true);

                string project = Path.Combine(samplesFolder, "SampleProjects\\Hello\\SampleProject\\SampleProject.fcproj");

                text = "Opening the project...";
                trace(ref text);
                IProject objProject = Engine.OpenProject(project);

                text = "Creating a batch...";
                trace(ref text);
                // Deleting every existing batch first leaves the project holding only the batch
                // created here, so images from earlier runs do not build up.
                objProject.Batches.DeleteAll();
                IBatch objBatch = objProject.Batches.AddNew();

                text = "Opening the batch...";
                trace(ref text);
                objBatch.Open();

                text = "Adding images to process...";
                trace(ref text);
                objBatch.AddImage(Path.Combine(samplesFolder, "SampleImages\\Hello\\Invoices_1.tif"));
                objBatch.AddImage(Path.Combine(samplesFolder, "SampleImages\\Hello\\Invoices_2.tif"));
                objBatch.AddImage(Path.Combine(samplesFolder, "SampleImages\\Hello\\Invoices_3.tif"));

                text = "Recognizing the images...";
                trace(ref text);
                // The engine re-applies the document definitions to the added images; the two null
                // arguments are passed to it unchanged.
                objBatch.Recognize(null, RecognitionModeEnum.RM_ReApplyDocumentDefinitions, null);

                text = "Exporting the recognition result...";
                trace(ref text);

                IExportParams objExportParams = Engine.CreateExportParams(ExportDestinationTypeEnum.EDT_File);
                IFileExportParams fileExportParams = objExportParams.FileExportParams;
                fileExportParams.RootPath = Path.Combine(samplesFolder, "VB.Net\\Hello\\Export");
                fileExportParams.FileFormat = FileExportFormatEnum.FEF_XLS;

                // Results are written as files under the RootPath set above, in the XLS format
                // chosen there.
                objProject.Export(null, objExportParams);

                text = "Export done successfully.";
                trace(ref text);

                text = "Closing the batch and the project...";
                trace(ref text);
                // The batch is closed before the project that owns it.
                objBatch.Close();
                objProject.Close();
            }
            finally
            {
                text = "Unloading the engine...";
                trace(ref text);
                unloadEngine();
            }
        }

        #region LoadEngine

        private static IEngine loadEngine()
        {
            IEngineLoader loader = getLoader();
            loader.CustomerProjectId = VBSamplesConfig.GetCustomerProjectId();
            loader.LicensePath = VBSamplesConfig.GetLicensePath();
            loader.LicensePassword = VBSamplesConfig.GetLicensePassword();
            IEngine objEngine = loader.GetEngine();
            loader = null;
            return objEngine;
        }

        private static IEngineLoader getLoader()
        {
            // ChDrive takes the first two characters of the folder, for example "D:" from
            // "D:\Bin", and ChDir then moves within that drive. The imports below name
            // FCEngine.dll without a path, and the current directory is one of the places Windows
            // searches when loading it.
            FileSystem.ChDrive(Strings.Left(VBSamplesConfig.GetDllFolder(), 2));
            FileSystem.ChDir(VBSamplesConfig.GetDllFolder());

            IEngineLoader objEngineLoader = null;
            int retval = GetEngineLoader(ref objEngineLoader);
            // A negative HRESULT is turned into a .NET exception here; zero or a positive success
            // code lets the loader be returned.
            Marshal.ThrowExceptionForHR(retval);
            return objEngineLoader;
        }

        [DllImport("FCEngine.dll", EntryPoint = "GetEngineLoader", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetEngineLoader(ref IEngineLoader engineLoader);

        #endregion

        #region UnloadEngine

        public static void unloadEngine()
        {
            // The native function returns an int, so the widened long always fits back into an int
            // and the checked cast cannot overflow.
            long retval = DeinitializeEngine();
            Marshal.ThrowExceptionForHR(checked((int)retval));
        }

        [DllImport("FCEngine.dll", EntryPoint = "DeinitializeEngine", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int DeinitializeEngine();

        #endregion

        /// <summary>
        /// The ref parameter is only read, so the caller's string is left unchanged.
        /// </summary>
        public static void trace(ref string text)
        {
            Console.WriteLine(text);
        }

        public static void reportError(ref string text)
        {
            string message = "Error: " + text;
            trace(ref message);
        }
    }
}
