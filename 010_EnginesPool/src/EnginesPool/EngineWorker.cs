/*
 * Owns one out-of-process engine and the project it has opened. The constructor starts the work
 * process, binds it to the current process, applies the license settings from FceConfig and opens
 * the project. isPrepared makes PrepareRecognitionTask and ClearRecognitionTask act at most once
 * per cycle. Each DoRecognitionTask builds a fresh BatchRecognizerTask that reuses the prepared
 * export settings. Unload closes the project and shuts the work process down.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace EnginesPool
{
    class EngineWorker
    {
        private FCEngine.IEngineLoader engineLoader;
        private FCEngine.IEngine engine;
        private FCEngine.IProject project;
        private ExportParams exportParams;
        private bool isPrepared;

        /// <summary>
        /// A reference holder, so that BatchRecognizerTask.Prepare can fill in the settings through
        /// an object parameter.
        /// </summary>
        public class ExportParams
        {
            public ExportParams(FCEngine.IExportParams exportParams)
            {
                this.exportParams   = exportParams;
            }

            public FCEngine.IExportParams exportParams { get; set; }
        };
        
        public EngineWorker(string projectPath)
        {
            try
            {
                engineLoader = new FCEngine.OutprocLoader();
            }
            catch (Exception ex)
            {
                // Only a message containing this code is rethrown with DCOMCNFG guidance. Any
                // other failure is rethrown unchanged with throw.
                if (ex.Message.Contains("80070005"))
                    throw new Exception(@"Launch permission is not granted for the work process COM object.
                            Use DCOMCNFG to change security settings for the object. (" + ex.Message + ")");
                else
                    throw;
            }

            (engineLoader as FCEngine.IWorkProcessControl).SetParentProcessId(Process.GetCurrentProcess().Id);

            engineLoader.CustomerProjectId = FceConfig.GetCustomerProjectId();
            engineLoader.LicensePath = FceConfig.GetLicensePath();
            engineLoader.LicensePassword = FceConfig.GetLicensePassword();
            engine = engineLoader.GetEngine();
            engine.MessagesLanguage = FCEngine.MessagesLanguageEnum.ML_English;
            project = engine.OpenProject(projectPath);
        }

        public void PrepareRecognitionTask(ITracer tracer)
        {
            if (!isPrepared)
            {
                // This placeholder IExportParams is replaced inside Prepare.
                exportParams                        = new ExportParams(engine.CreateExportParams(FCEngine.ExportDestinationTypeEnum.EDT_File));
                object obj                          = exportParams;
                BatchRecognizerTask.Prepare(engineLoader, project, tracer, ref obj);
                // Prepare does not reassign obj, so this is the same holder that was created
                // above.
                exportParams                        = obj as ExportParams;
                isPrepared                          = true;
            }
        }

        public void ClearRecognitionTask(ITracer tracer)
        {
            if (isPrepared)
            {
                BatchRecognizerTask.Clear(engineLoader, project, tracer);
                isPrepared = false;
            }
        }

        /// <summary>
        /// PrepareRecognitionTask must have run first; otherwise exportParams is null and DoTask
        /// throws.
        /// </summary>
        public void DoRecognitionTask(IStreamReader streamReader, int imagesCount, CancellationToken token, ITracer tracer)
        {
            BatchRecognizerTask task = new BatchRecognizerTask(engineLoader, project, streamReader, imagesCount, token, tracer);
            task.DoTask(exportParams);
        }

        public int GetWorkProcessId()
        {
            return (engineLoader as FCEngine.IWorkProcessControl).GetWorkProcessId();
        }

        /// <summary>
        /// Destroy the work process
        /// </summary>
        public void Unload()
        {
            // The project is closed before the loader unloads the work process that serves it.
            if (project != null)
            {
                project.Close();
                project = null;
            }
            engine = null;

            if (engineLoader != null)
            {
                engineLoader.Unload();
                engineLoader = null;
            }
        }
    }
}
