/*
 * Copies a directory tree recursively: the files of the current level first, then each
 * subdirectory into a folder of the same name under the target.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SharedTools
{
    public class FilesystemTools
    {
        public static void CopyDirectory(string sourcePath, string destinationPath)
        {
            if (!Directory.Exists(sourcePath))
            {
                // A missing source fails before anything is created at the target.
                throw new Exception("Source directory " + sourcePath + " does not exist");
            }

            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }

            var diSource = new DirectoryInfo(sourcePath);

            foreach (FileInfo fi in diSource.GetFiles())
            {
                // CopyTo does not overwrite, so a file that already exists at the target throws an
                // IOException.
                fi.CopyTo(Path.Combine(destinationPath, fi.Name));
            }

            foreach (DirectoryInfo diSourceSubDir in diSource.GetDirectories())
            {
                CopyDirectory(diSourceSubDir.FullName, Path.Combine(destinationPath, diSourceSubDir.Name));
            }
        }
    }
}
