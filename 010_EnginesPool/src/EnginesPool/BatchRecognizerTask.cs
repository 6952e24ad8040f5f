/*
 * Runs one chunk of recognition inside a batch that belongs to a single work process and is named
 * from that process id. Prepare creates and renames the batch and writes export settings into the
 * caller's ExportParams holder. DoTask finds the same batch by name, adds up to imagesCount
 * images, recognizes them, exports them and then empties the batch. Clear deletes the batch. The
 * three methods build the name the same way, so Prepare must run before any DoTask, and Clear must
 * run after the last one.
 */
using System;
using System.Threading;

namespace EnginesPool
{
    class BatchRecognizerTask
    {
        private FCEngine.IEngineLoader engineLoader;
        private FCEngine.IProject project;
        /// <summary>
        /// The constructor always overwrites this default.
        /// </summary>
        private int imagesCount = 1;
        private CancellationToken token;
        private IStreamReader streamReader;
        private ITracer tracer;

        public BatchRecognizerTask(FCEngine.IEngineLoader engineLoader, FCEngine.IProject project, IStreamReader streamReader, int imagesCount, CancellationToken token, ITracer tracer)
        {
            this.engineLoader = engineLoader;
            this.project = project;
            this.streamReader = streamReader;
            this.imagesCount = imagesCount;
            this.token = token;
            this.tracer = tracer;
        }

        /// <summary>
        /// obj must be an EngineWorker.ExportParams, or expSettings is null and the assignment
        /// throws. obj itself is never reassigned; the caller sees the result through the same
        /// object.
        /// </summary>
        public static void Prepare(FCEngine.IEngineLoader engineLoader, FCEngine.IProject project, ITracer tracer, ref object obj)
        {
            int workerId    = (engineLoader as FCEngine.IWorkProcessControl).GetWorkProcessId();
            string batchName    = String.Format("Worker_{0}", workerId);

            tracer.WriteLine("{0} is created ", batchName);
            FCEngine.IBatch batch = project.Batches.AddNew();
            batch.Rename(batchName);

            tracer.WriteLine("PrepareTask {0}", batchName);
            EngineWorker.ExportParams expSettings = (obj as EngineWorker.ExportParams);
            // This replaces whatever IExportParams the holder was created with.
            expSettings.exportParams = CreateExportSettings(engineLoader.GetEngine());
        }

        public static void Clear(FCEngine.IEngineLoader engineLoader, FCEngine.IProject project, ITracer tracer)
        {
            int workerId = (engineLoader as FCEngine.IWorkProcessControl).GetWorkProcessId();
            string batchName = String.Format("Worker_{0}", workerId);

            tracer.WriteLine("{0} is deleted ", batchName);
            // Deletes the batch that Prepare created for this work process.
            project.Batches.DeleteById(project.Batches.FindByName(batchName).Id);
        }

        public void DoTask(object obj)
        {
            FCEngine.IExportParams exportParams = (obj as EngineWorker.ExportParams).exportParams;
            int workerId    = (engineLoader as FCEngine.IWorkProcessControl).GetWorkProcessId();
            string batchName    = String.Format("Worker_{0}", workerId);
            FCEngine.IBatch batch = project.Batches.FindByName(batchName);

            tracer.WriteLine("DoTask {0}", batchName);
            batch.Open();

            // Returns false when the reader had no stream left, for example because another worker
            // took the last file. The batch is closed without recognition.
            bool isImagesAdded = AddImagesFromStream(batch);
            if (!isImagesAdded)
            {
                batch.Close();
                return;
            }

            // Cancellation is checked between stages, so a cancelled run stops before the next
            // long engine call.
            if (token.IsCancellationRequested)
            {
                tracer.WriteLine("AbortTask {0}", batchName);
                batch.Close();
                return;
            }

            tracer.WriteLine("Recognizing {0}", batchName);
            batch.Recognize(null, FCEngine.RecognitionModeEnum.RM_ReRecognizeAll, null);

            if (token.IsCancellationRequested)
            {
                tracer.WriteLine("AbortTask {0}", batchName);
                // Clears the recognized documents so that the reused batch starts the next task
                // empty.
                batch.Documents.DeleteAll();
                batch.Close();
                return;
            }

            tracer.WriteLine("Exporting {0}", batchName);
            // Export failures are only logged, so the documents are still cleared and the batch is
            // still closed.
            try
            {
                batch.Export(null, exportParams);
            }
            catch (Exception ex)
            {
                tracer.WriteLine(ex.Message);
            }

            // Without this, the next DoTask on the same batch would recognize these documents
            // again along with the new ones.
            batch.Documents.DeleteAll();
            batch.Close();
            tracer.WriteLine("EndTask {0}", batchName);
        }

        private bool AddImagesFromStream(FCEngine.IBatch batch)
        {
            int i = 0;
            FCEngine.IReadStream readStream = null;
            // Stops at imagesCount, at a null stream or on cancellation. Example: imagesCount 3
            // with 2 files left adds 2 images and returns true.
            while (i < imagesCount && (readStream = streamReader.TryGetReadStream()) != null && !token.IsCancellationRequested)
            {
                batch.AddImageFromStream(readStream);
                ++i;
            }
            return i > 0;
        }

        private static FCEngine.IExportParams CreateExportSettings(FCEngine.IEngine engine)
        {
            FCEngine.IExportParams exportParams = engine.CreateExportParams(FCEngine.ExportDestinationTypeEnum.EDT_File);
            exportParams.FileExportParams.ExportOriginalImages = true;
            // The batch name and the source file name make exported names differ between workers.
            // Name clashes are settled by renaming rather than overwriting.
            exportParams.FileExportParams.FileNamePattern = String.Format(@"<Batch>_<SourceFile>");
            exportParams.FileExportParams.FileOverwriteRule = FCEngine.FileOverwriteRuleEnum.FOR_Rename;
            exportParams.FileExportParams.ImageExportParams.Prefix = String.Format(@"<Batch>_<SourceFile>");
            exportParams.FileExportParams.ImageExportParams.OverwriteFiles = false;
            return exportParams;
        }
    }
}
