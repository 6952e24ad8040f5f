/*
 * Runs recognition on a pool of engine workers, with one thread per worker. The constructor sets
 * the worker count and creates and prepares one EngineWorker for each. Start launches threads that
 * all share one stream reader and one cancellation token, and thread i drives engineHolders[i].
 * Each thread repeats tasks of up to ImagesCountPerTask images until the reader is empty or
 * cancellation is requested. Wait joins the threads without cancelling them, Stop cancels and then
 * joins, and Dispose unloads the workers.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace EnginesPool
{
    public class EnginesPoolManager : IDisposable
    {
        /// <summary>
        /// The number of images each task pulls from the shared reader.
        /// </summary>
        public const int ImagesCountPerTask = 3;

        private ITracer                     tracer;
        private IProgressIndicator          progressIndicator;
        private string                      sharedProjectPath;
       
        private bool                        isInitialized = false;
        private bool                        isStarted = false;
        private Thread[]                    workThreads;
        private EngineWorker[]              engineHolders;
        private CancellationTokenSource     cts = null;
        private Stopwatch                   stopWatch = new Stopwatch();

        public EnginesPoolManager(ITracer tracer, IProgressIndicator progressIndicator, string sharedProjectPath)
        {
            this.tracer             = tracer;
            this.progressIndicator  = progressIndicator;
            this.sharedProjectPath  = sharedProjectPath;

            // Keeps one processor free when there is more than one: 8 processors give 7 workers, 2
            // give 1, 1 gives 1.
            NumberOfWorkers         = (Environment.ProcessorCount == 1) ? Environment.ProcessorCount : Environment.ProcessorCount - 1;
            tracer.WriteLine("Number of workers: {0}", NumberOfWorkers);

            // Work processes are started here, in the constructor, before any Start.
            Initialize();
        }

        /// <summary>
        /// Thread body. Any exception is caught and logged, so one failing worker ends only its own
        /// thread and not the whole process.
        /// </summary>
        public static void ProcessingRoutine(Object obj)
        {
            ProcessingThreadContext context = obj as ProcessingThreadContext;
            // Stays in the log message if GetWorkProcessId itself throws.
            string workerId = "<Unknown>";
            try
            {
                workerId = context.EngineHolder.GetWorkProcessId().ToString();
                while (!context.CancellationToken.IsCancellationRequested)
                {
                    // The reader is shared, so another thread can take the last file between this
                    // check and the task. The task then adds no images and returns early.
                    if (context.Importer.IsEmpty())
                        break;

                    context.EngineHolder.DoRecognitionTask(context.Importer, ImagesCountPerTask, context.CancellationToken, context.Tracer);
                    // Reported after every task, including one that found no images.
                    context.ProgressIndicator.OnChunkProcessed();
                }
                context.Tracer.WriteLine("Done Worker_{0}", context.EngineHolder.GetWorkProcessId());
            }
            catch (Exception e)
            {
                context.Tracer.WriteLine(@"Worker {0} is cancelled due to error: {1} Some data may not be processed", workerId, e.Message);
            }
        }

        public void Initialize()
        {
            engineHolders = InitializeEngineWorkers(sharedProjectPath);
            isInitialized = true;
        }

        public void Deinitialize()
        {
            DeinitializeEngineWorkers();
            isInitialized = false;
        }

        public bool IsInitialized()
        {
            return isInitialized;
        }

        /// <summary>
        /// Initialize must have run, because thread i is paired with engineHolders[i]. A new token
        /// source is created on each Start.
        /// </summary>
        public void Start(IStreamReader streamReader)
        {
            cts = new CancellationTokenSource();
            workThreads = new Thread[NumberOfWorkers];
            stopWatch.Reset();
            stopWatch.Start();
            for (int i = 0; i < NumberOfWorkers; i++)
            {
                workThreads[i] = new Thread(ProcessingRoutine);
                workThreads[i].Start(new ProcessingThreadContext(engineHolders[i], streamReader, tracer, progressIndicator, cts.Token));
            }
            isStarted = true;
        }

        /// <summary>
        /// Waits for the readers to run dry, because no cancellation is requested here.
        /// </summary>
        public void Wait()
        {
            for (int i = 0; i < NumberOfWorkers; i++)
            {
                workThreads[i].Join();
            }
            stopWatch.Stop();
            TraceElapsedTime(stopWatch);
            tracer.WriteLine("Stopped");
        }

        private void TraceElapsedTime(Stopwatch stopwatch)
        {
            TimeSpan ts = stopWatch.Elapsed;
            // Prints hours, minutes and seconds, so 1 h 2 min 5 s shows as "01:02:05". Whole days
            // are not shown.
            tracer.WriteLine("Elapsed time: {0}", String.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds));
        }

        /// <summary>
        /// Requires a prior Start, because cts and workThreads are used directly. The threads
        /// finish the stage they are in, since tasks check the token only between stages.
        /// </summary>
        public void Stop()
        {
            cts.Cancel();
            for (int i = 0; i < NumberOfWorkers; i++)
            {
                workThreads[i].Join();
            }
            stopWatch.Stop();
            cts.Dispose();
            cts = null;
            workThreads = null;
            TraceElapsedTime(stopWatch);
            tracer.WriteLine("Stopped");
            isStarted = false;
        }

        /// <summary>
        /// Bundles each thread's inputs into the single object that a parameterized thread start
        /// accepts.
        /// </summary>
        private class ProcessingThreadContext
        {
            public ProcessingThreadContext(EngineWorker engineHolder, IStreamReader importer, ITracer tracer, IProgressIndicator progressIndicator, CancellationToken cancellationToken)
            {
                EngineHolder        = engineHolder;
                Importer            = importer;
                Tracer              = tracer;
                ProgressIndicator   = progressIndicator;
                CancellationToken   = cancellationToken;
            }

            public EngineWorker EngineHolder
            {
                get;
                private set;
            }
            public IStreamReader Importer
            {
                get;
                private set;
            }
            public ITracer Tracer
            {
                get;
                private set;
            }
            public IProgressIndicator ProgressIndicator
            {
                get;
                private set;
            }
            public CancellationToken CancellationToken
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Creates the workers one after another; each constructor starts a work process and each
        /// prepare creates its batch.
        /// </summary>
        private EngineWorker[] InitializeEngineWorkers(string projectPath)
        {
            EngineWorker[] ret = new EngineWorker[NumberOfWorkers];
            for (int i = 0; i < NumberOfWorkers; i++)
            {
                EngineWorker engineWorker   = new EngineWorker(projectPath);
                engineWorker.PrepareRecognitionTask(tracer);
                ret[i]                      = engineWorker;
            }
            return ret;
        }

        private void DeinitializeEngineWorkers()
        {
            for (int i = 0; i < NumberOfWorkers; i++)
            {
                // Only a COMException is caught, so one worker that fails to unload does not stop
                // the rest. Other exception types still propagate.
                try
                {
                    engineHolders[i].ClearRecognitionTask(tracer);
                    engineHolders[i].Unload();
                }
                catch (System.Runtime.InteropServices.COMException e)
                {
                    tracer.WriteLine("Could not unload the worker: {0}", e.Message);
                }
            }
        }

        /// <summary>
        /// Unloads the workers only if they are still initialized, then disposes a token source
        /// left behind by Start without Stop.
        /// </summary>
        public void Dispose()
        {
            if (isInitialized)
            {
                Deinitialize();
            }

            if (cts != null)
            {
                cts.Dispose();
                cts = null;
            }
        }

        public int NumberOfWorkers
        {
            get;
            private set;
        }
    }
}
