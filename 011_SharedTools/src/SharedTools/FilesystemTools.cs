/*
 * Recursively copies a directory tree, first the files at each level and then each subfolder into
 * a same-named destination folder. A missing source throws, and CopyTo without overwrite throws if
 * a destination file already exists.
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

            DirectoryInfo sourceDirectoryInfo = new DirectoryInfo(sourcePath);
            foreach (FileInfo fileInfo in sourceDirectoryInfo.GetFiles())
            {
                fileInfo.CopyTo(Path.Combine(destinationPath, fileInfo.Name));
            }

            foreach (DirectoryInfo childDirectory in sourceDirectoryInfo.GetDirectories())
            {
                CopyDirectory(childDirectory.FullName, Path.Combine(destinationPath, childDirectory.Name));
            }
        }
    }
}
