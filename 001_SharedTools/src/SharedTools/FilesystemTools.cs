/*
 * Copies a directory tree recursively: the files at each level are copied first, then each
 * subdirectory is copied into a subfolder of the same name.
 */
using System;
using System.IO;

namespace SharedTools
{
    public class FilesystemTools
    {
        public static void CopyDirectory(string sourcePath, string destinationPath)
        {
            if (!Directory.Exists(sourcePath))
            {
                throw new Exception($"Source directory {sourcePath} does not exist");
            }
            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }
            DirectoryInfo sourceDir = new DirectoryInfo(sourcePath);
            foreach(FileInfo fileInfo in sourceDir.GetFiles())
            {
                // CopyTo without the overwrite flag throws if a file of that name already exists,
                // so copying into a populated destination fails.
                fileInfo.CopyTo(Path.Combine(destinationPath, fileInfo.Name));
            }
            foreach (DirectoryInfo directoryInfo in sourceDir.GetDirectories())
            {
                CopyDirectory(directoryInfo.FullName, Path.Combine(destinationPath, directoryInfo.Name));
            }
        }
    }
}
