/*
 * Recursively copies a directory tree, creating missing destination folders and copying each
 * folder's files before descending into its subdirectories.
 */
using System;
using System.IO;

namespace SharedTools
{
    public class FilesystemTools
    {
        public static void CopyDirectory(string sourcePath, string destinationPath)
        {
            // A missing source throws a plain Exception before anything is created.
            if (!Directory.Exists(sourcePath))
            {
                throw new Exception("Source directory " + sourcePath + " does not exist");
            }

            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }

            var sourceDirectoryInfo = new DirectoryInfo(sourcePath);

            foreach (var directoryFile in sourceDirectoryInfo.GetFiles())
            {
                // CopyTo without overwrite throws if the destination already holds a file of that
                // name, so copying into a populated folder can stop partway.
                directoryFile.CopyTo(Path.Combine(destinationPath, directoryFile.Name));
            }

            foreach (var directory in sourceDirectoryInfo.GetDirectories())
            {
                CopyDirectory(directory.FullName, Path.Combine(destinationPath, directory.Name));
            }
        }
    }
}
