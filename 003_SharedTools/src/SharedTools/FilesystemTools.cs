/*
 * Recursively copies a directory tree. It throws if the source is missing and creates destination
 * folders as needed.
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

            var sourceDirectory = new DirectoryInfo(sourcePath);
            foreach (FileInfo fileInfo in sourceDirectory.GetFiles())
            {
                // CopyTo does not overwrite here, so an existing file with the same name makes it
                // throw.
                fileInfo.CopyTo(Path.Combine(destinationPath, fileInfo.Name));
            }

            foreach (DirectoryInfo directoryInfo in sourceDirectory.GetDirectories())
            {
                CopyDirectory(directoryInfo.FullName, Path.Combine(destinationPath, directoryInfo.Name));
            }
        }
    }
}
