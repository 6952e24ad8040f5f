/*
 * Runs a sample that feeds a folder of images to an engine pool working on a private copy of a
 * pretrained project. The constructor finds the samples folder and copies the project into a fresh
 * working directory, so the copy exists before RunScenario builds the pool. RunScenario then
 * starts the pool on the folder reader and returns only after Wait returns. Dispose releases the
 * pool, which exists only once RunScenario has been called.
 */
using System;
using System.IO;
using SharedTools;
using EnginesPool;

namespace ParallelProcessingConsole
{
    class ParallelProcessingSample : IDisposable
    {
        const string ImageLocation = @"SampleImages\ParallelProcessing";
        const string ProjectSourceLocation = @"SampleProjects\ParallelProcessing\Pretrained";
        const string ProjectName = "FieldExtractionProject.fcproj";
        const string WorkingDirectory = @"C#\ParallelProcessing\WorkingDir";

        string samplesFolder;
        string sharedProjectPath;
        EnginesPoolManager pool;

        public ParallelProcessingSample()
        {
            samplesFolder = FceConfig.GetSamplesFolder();
            sharedProjectPath = CopyProject();
        }

        public void RunScenario()
        {
            var sourceReader = new FolderSourceStreamReader(Path.Combine(samplesFolder, ImageLocation));
            // Progress steps come from the reader's full size and a chunk size of 3, so a source
            // of 30 items reports another 10 percent per processed chunk.
            var progressIndicator = new ProgressConsoleIndicator(sourceReader.FullSize(), 3);
            pool = new EnginesPoolManager(new ConsoleTracer(), progressIndicator, sharedProjectPath);
            pool.Start(sourceReader);
            pool.Wait();
        }

        string CopyProject()
        {
            var workingDirectory = Path.Combine(samplesFolder, WorkingDirectory);
            // Any earlier working directory is deleted with its contents, so each run starts from
            // an unmodified copy of the project.
            if (Directory.Exists(workingDirectory))
            {
                Directory.Delete(workingDirectory, true);
            }

            var projectSourcePath = Path.Combine(samplesFolder, ProjectSourceLocation);
            var projectCopyPath = Path.Combine(samplesFolder, Path.Combine(WorkingDirectory, "ProjectCopy"));
            ProjectHelper.CopyProject(projectSourcePath, projectCopyPath);

            // The pool is given the project file inside the copy, never the file in the pretrained
            // source folder.
            return Path.Combine(projectCopyPath, ProjectName);
        }

        public void Dispose()
        {
            // pool is null if RunScenario never ran or Dispose already ran; clearing it makes a
            // second Dispose do nothing.
            if (pool != null)
            {
                pool.Dispose();
                pool = null;
            }
        }
    }
}
