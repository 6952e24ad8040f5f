using System.IO;

namespace SharedTools
{
    /// <summary>
    /// General purpose filesystem tools.
    /// </summary>
    public class FilesystemTools
    {
        /// <summary>
        /// Copies directory and all its contents to the destination directory.
        /// </summary>
        /// <param name="sourcePath">Path to be copied.</param>
        /// <param name="destinationPath">Path which the source will be copied to.</param>
        public static void CopyDirectory(string sourcePath, string destinationPath)
        {
            // The caller must pass an existing source; a missing one throws instead of copying
            // nothing.
            if (!Directory.Exists(sourcePath))
            {
                throw new System.Exception("Source directory " + sourcePath + " does not exist");
            }
            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }

            DirectoryInfo sourceDirInfo = new DirectoryInfo(sourcePath);
            foreach (FileInfo fileInfo in sourceDirInfo.GetFiles())
            {
                // CopyTo without overwrite throws if a file of the same name already exists in the
                // destination.
                fileInfo.CopyTo(Path.Combine(destinationPath, fileInfo.Name));
            }

            foreach (DirectoryInfo dirInfo in sourceDirInfo.GetDirectories())
            {
                // Recurses so nested folders keep the same relative layout under the destination.
                CopyDirectory(dirInfo.FullName, Path.Combine(destinationPath, dirInfo.Name));
            }
        }
    }
}
