/*
 * Static file system helpers. CheckPathValid checks that a directory path is usable before
 * installing into it, and a helper creates and then removes test directories to prove that it can
 * be created. Other helpers compare paths, locate a package's cache folder, delete folder trees,
 * and copy folder contents without overwriting files that already exist, either keeping the tree's
 * layout or flattening it into one folder.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.IO;
using System.Linq;


namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    static class FileSystem
    {
        /// <summary>
        /// Checks run in this order: rooted, resolvable, not remote, then, if the directory exists,
        /// empty when requestEmptyDir is set and writable, otherwise creatable. Each failure
        /// becomes a UserMessageException with a resource text.
        /// </summary>
        internal static void CheckPathValid(string dir, bool requestEmptyDir)
        {
            if(!Path.IsPathRooted(dir))
            {
                throw new UserMessageException(Resource.Error_Path_Is_Invalid);
            }
            string fullDir;
            try
            {
                // GetFullPath throws for malformed paths, such as ones with illegal characters.
                // Such errors are wrapped as an invalid path.
                fullDir = Path.GetFullPath(dir);
            }
            catch (Exception e)
            {
                throw new UserMessageException(Resource.Error_Path_Is_Invalid, e);
            }
            
            // make sure dir is not remote
            if (IsRemotePath(dir))
            {
                throw new UserMessageException(Resource.Error_Path_Is_Remote);
            }

            if (Directory.Exists(fullDir))
            {
                // make sure dir is empty
                if(requestEmptyDir && !IsEmptyDirectory(new DirectoryInfo(fullDir)))
                {
                    throw new UserMessageException(string.Format(Resource.Error_Directory_Not_Empty, dir));
                }

                // Writability is proven by creating and deleting a temporary file named
                // AccessTest.tmp in the directory.
                string srcFile = Path.Combine(fullDir, "AccessTest.tmp");
                // make sure dir is accessed
                try
                {
                    using (File.Create(srcFile))
                    {
                    }
                    File.Delete(srcFile);
                }
                catch (Exception e)
                {
                    throw new UserMessageException(string.Format(Resource.Error_Path_Is_Not_Accessed, dir), e);
                }
            }
            else
            {
                // make sure dir can be created
                try
                {
                    // Nothing created by this check is left behind when it succeeds.
                    TryCreateDirectory(fullDir); // create and remove directory in order to check access rights
                }
                catch (Exception e)
                {
                    throw new UserMessageException(string.Format(Resource.Error_Path_Is_Not_Accessed, dir), e);
                }
            }
        }
        

        internal static bool IsRemotePath(string dir)
        {
            return dir.StartsWith(@"\\") || dir.StartsWith("//");
        }

        /// <summary>
        /// Finds the nearest existing ancestor, creates the full path, and then deletes the newly
        /// created empty levels upward until it reaches that ancestor. Example: with C:\A existing,
        /// C:\A\B\C is created, then C and B are removed and the loop stops at C:\A.
        /// </summary>
        private static void TryCreateDirectory(string path)
        {
            DirectoryInfo subDirFullPathInfo = new DirectoryInfo(path);
            DirectoryInfo existingFullPath = subDirFullPathInfo;
            while (!existingFullPath.Exists)
            {
                existingFullPath = existingFullPath.Parent;
            }
            subDirFullPathInfo.Create();
            // The emptiness test also stops the loop at any level that holds content, so existing
            // content is never deleted.
            while (IsEmptyDirectory(subDirFullPathInfo) && !PathsEqual(subDirFullPathInfo.FullName, existingFullPath.FullName))
            {
                subDirFullPathInfo.Delete();
                subDirFullPathInfo = subDirFullPathInfo.Parent;
            }
        }

        /// <summary>
        /// Checks whether the directory has any files/folders.
        /// </summary>
        /// <param name="dirInfo"></param>
        /// <returns>true if no files</returns>
        private static bool IsEmptyDirectory(DirectoryInfo dirInfo)
        {
            // Both files and subdirectories count, so a folder that holds only empty subfolders is
            // not empty.
            return dirInfo.GetFiles().Length + dirInfo.GetDirectories().Length == 0;
        }

        /// <summary>
        /// Checks whether the directory has any files.
        /// </summary>
        /// <param name="dir"></param>
        /// <returns>true, if has</returns>
        internal static bool IsDirectoryNotEmpty(string dir)
        {
            DirectoryInfo info = new DirectoryInfo(dir);
            // Returns false for a path that does not exist. Subdirectories count as content even
            // though the summary mentions only files.
            return Directory.Exists(dir) && info.GetFiles().Length + info.GetDirectories().Length > 0;
        }

        /// <summary>
        /// The path is CommonApplicationData\Package Cache\ followed by the package's product code,
        /// a letter v, and its version, for example {code}v1.0.
        /// </summary>
        internal static string GetPackageCacheFolder(string packageId)
        {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Package Cache",
                App.Current.BootstrapperApplicationData.GetPackageProductCode(packageId) + "v" + App.Current.BootstrapperApplicationData.GetPackageVersion(packageId)
                );
        }

        /// <summary>
        /// A folder that does not exist counts as success. Any failure during the recursive delete
        /// is logged and reported as false instead of being thrown.
        /// </summary>
        internal static bool DeleteFolder(string dir)
        {
            try
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                    Log.Write(LogLevel.Verbose, $"Directory '{dir}' is deleted.");
                }
                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Standard, $"Unable to delete directory '{dir}': {e.Message}");
                return false;
            }
        }

        /// <summary>
        /// Both paths are resolved, trailing backslashes are trimmed, and case is ignored, so
        /// C:\Dir\ and c:\dir are equal.
        /// </summary>
        internal static bool PathsEqual(string path1, string path2)
        {
            return string.Compare(Path.GetFullPath(path1).TrimEnd('\\'), Path.GetFullPath(path2).TrimEnd('\\'), StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        // copies contents from one directory to another
        internal static void CopyFolderContent(string srcDir, string destDir)
        {
            // Only the source must exist. The destination is created on demand by CopyFolder.
            if(! Directory.Exists(srcDir))
            {
                throw new Exception("Directory doesn't exist: " + srcDir);
            }
            srcDir = NormalizePath(srcDir);
            destDir = NormalizePath(destDir);

            CopyFolder(srcDir, destDir);
        }

        /// <summary>
        /// The trailing separator makes the prefix replacement in the copy loops swap whole folder
        /// names.
        /// </summary>
        private static string NormalizePath(string dir)
        {
            return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Files that already exist at the destination are skipped, not overwritten. Each subfolder
        /// is handled by recursing through CopyFolderContent.
        /// </summary>
        private static void CopyFolder(string srcDir, string destDir)
        {
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }

            string[] files = Directory.GetFiles(srcDir);
            foreach (string file in files)
            {
                // Maps each source path to the destination path by text replacement. Example: with
                // C:\S\ and D:\T\, C:\S\a.txt becomes D:\T\a.txt.
                string name = file.Replace(srcDir, destDir);
                if (!File.Exists(name))
                {
                    File.Copy(file, name);
                }
            }

            string[] folders = Directory.GetDirectories(srcDir);
            foreach (string folder in folders)
            {
                string sourceFolder = Path.Combine(srcDir, folder);
                string name = folder.Replace(srcDir, destDir);
                CopyFolderContent(sourceFolder, name);
            }
        }

        // copy all files from srcDir and all its subfolders to destDir
        internal static void CopyAllFilesToSameFolder(string srcDir, string destDir)
        {
            CopyFilesToFolder(srcDir, destDir, false);
            string[] dirList = Directory.GetDirectories(srcDir);
            foreach(string folder in dirList)
            {
                string sourceFolder = Path.Combine(srcDir, folder);
                CopyAllFilesToSameFolder(sourceFolder, destDir);
            }
        }

        // copies files (including subfolders if recursively is true) from one directory to another
        private static void CopyFilesToFolder(string srcDir, string destDir, bool recursively = true)
        {
            srcDir = NormalizePath(srcDir);
            destDir = NormalizePath(destDir);
            if(PathsEqual(srcDir, destDir))
            {
                return;
            }

            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }

            string[] files = Directory.GetFiles(srcDir);
            foreach (string file in files)
            {
                string name = file.Replace(srcDir, destDir);
                if (!File.Exists(name))
                {
                    File.Copy(file, name);
                }
            }

            if (recursively)
            {
                string[] folders = Directory.GetDirectories(srcDir);
                foreach (string folder in folders)
                {
                    string sourceFolder = Path.Combine(srcDir, folder);
                    string name = folder.Replace(srcDir, destDir);
                    CopyFolderContent(sourceFolder, name);
                }
            }
        }
    }
}
