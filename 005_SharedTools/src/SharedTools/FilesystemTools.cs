/*
 * Recursively copies a directory tree, creating destination folders as needed. It throws when the
 * source is missing, and FileInfo.CopyTo without overwrite throws IOException when a target file
 * already exists.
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
                throw new Exception("Source directory " + sourcePath + " does not exist");
            }

            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }

            DirectoryInfo directory = new DirectoryInfo(sourcePath);

            foreach (FileInfo file in directory.GetFiles())
            {
                file.CopyTo(Path.Combine(destinationPath, file.Name));
            }

            // Files at each level are copied before its subdirectories are recursed into.
            foreach (DirectoryInfo subdirectory in directory.GetDirectories())
            {
                CopyDirectory(subdirectory.FullName, Path.Combine(destinationPath, subdirectory.Name));
            }
        }
    }
}
