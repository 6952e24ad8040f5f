using System.IO;
using FCEngine;

namespace SharedTools
{
    public class ProjectHelper
    {
        /// <summary>
        /// Copies a project folder; existing files at the destination make the copy throw.
        /// </summary>
        public static void CopyProject(string sourcePath, string destinationPath)
        {
            FilesystemTools.CopyDirectory(sourcePath, destinationPath);
        }

        /// <summary>
        /// Creates a new invoice project of the given type in the folder and opens it.
        /// </summary>
        public static IProject CreateInvoiceProject(IEngine engine, string projectFolder, InvoiceProjectTypeEnum projectType)
        {
            Directory.CreateDirectory(projectFolder);
            return engine.CreateInvoiceProject(projectFolder, projectType);
        }
    }
}
