/*
 * Extracts the files of chosen MSI packages carried by a WiX bundle into per-package target
 * folders. The constructor reads where the bundle was launched from. Extract then stages sources
 * in up to two random temporary folders: one filled by unbinding the bundle's embedded containers,
 * the other by copying the bundle's folder. Each package is read from the folder that matches
 * whether it is compressed. Each package is then opened as an installer database and its files
 * extracted, and both folders are removed once the per-package loop ends, even when it throws.
 */
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Deployment.WindowsInstaller.Package;
using Microsoft.Tools.WindowsInstallerXml;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

using System.Collections.Generic;
using System.IO;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    internal class MsiExtractHelper
    {
        #region Constructor

        /// <summary>
        /// Launch path of the bundle taken from the engine; it is the input that unbinding reads.
        /// </summary>
        private readonly string _bundlePath;
        /// <summary>
        /// Folder of that bundle; packages that are not compressed are staged by copying this
        /// folder's content.
        /// </summary>
        private readonly string _bundleDir;
        private readonly BootstrapperApplication _bootstrapperApplication;
        private readonly BootstrapperApplicationData _baData;
        private readonly Dictionary<string, string> _msiPackages; // key = packageId, value = msiTargetPath

        internal MsiExtractHelper(BootstrapperApplication bootstrapperApplication,
            BootstrapperApplicationData baData, Dictionary<string, string> msiPackages)
        {
            _bootstrapperApplication = bootstrapperApplication;
            _baData = baData;
            _bundlePath = _bootstrapperApplication.Engine.StringVariables["WixBundleOriginalSource"];
            _bundleDir = _bootstrapperApplication.Engine.StringVariables["WixBundleOriginalSourceFolder"];
            _msiPackages = msiPackages;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// The first pass only sets two flags, so each staging step runs at most once however many
        /// packages share it. With an empty dictionary neither step runs, no folder appears and the
        /// finally block finds nothing to delete.
        /// </summary>
        internal void Extract()
        {
            var hasCompressed = false;
            var hasNotCompressed = false;

            foreach (var pair in _msiPackages)
            {
                if (_baData.IsCompressed(pair.Key))
                    hasCompressed = true;
                else
                    hasNotCompressed = true;
            }

            // Only names are produced here; GetRandomFileName creates nothing on disk, so a folder
            // exists only if its staging step ran.
            var tmpCompressed = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var tmpNotCompressed = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            if (hasCompressed)
            {
                ExtractContainersFromBundle(_bundlePath, tmpCompressed);
            }

            if (hasNotCompressed)
            {
                FileSystem.CopyFolderContent(_bundleDir, tmpNotCompressed);
            }

            try
            {
                foreach (var pair in _msiPackages)
                {
                    // The compression flag is queried again per package, which picks the same
                    // staging folder the first pass planned for it.
                    ExtractFromPackage(_baData.IsCompressed(pair.Key) ? tmpCompressed : tmpNotCompressed,
                        pair.Key, pair.Value);
                }
            }
            finally
            {
                if (Directory.Exists(tmpCompressed))
                {
                    // Remove read-only attribute before deletion.
                    var directory = new DirectoryInfo(tmpCompressed);
                    ClearReadOnly(directory);

                    // Without the attribute clearing above, a read-only entry would make this
                    // recursive delete throw out of the finally block and replace any exception
                    // raised during extraction.
                    Directory.Delete(tmpCompressed, true);
                }

                if (Directory.Exists(tmpNotCompressed))
                {
                    Directory.Delete(tmpNotCompressed, true);
                }
            }
        }

        /// <summary>
        /// Depth first: strips ReadOnly from the directory itself, from each file directly in it,
        /// then recurses into each subdirectory.
        /// </summary>
        private void ClearReadOnly(DirectoryInfo directory)
        {
            directory.Attributes &= ~System.IO.FileAttributes.ReadOnly;

            foreach (var fileInfo in directory.GetFiles())
            {
                fileInfo.Attributes &= ~System.IO.FileAttributes.ReadOnly;
            }

            foreach (var subdirectory in directory.GetDirectories())
            {
                ClearReadOnly(subdirectory);
            }
        }

        /// <summary>
        /// Resolves the payload path relative to the staging folder, e.g. srcDir C:\Temp\abc and
        /// local path pkg\a.msi give C:\Temp\abc\pkg\a.msi, then extracts that package into
        /// targetFolder.
        /// </summary>
        private void ExtractFromPackage(string srcDir, string packageId, string targetFolder)
        {
            var localFilePath = _baData.GetPayloadLocalPath(packageId);
            var msiPackage = Path.Combine(srcDir, localFilePath);

            this.Log(LogLevel.Verbose, "Extracting files from package: " + msiPackage);
            var containerDir = Path.GetDirectoryName(msiPackage);
            FileSystem.CopyAllFilesToSameFolder(containerDir, containerDir);

            // The using block disposes the database even if extraction throws; Close is reached
            // only on success.
            using (var installPackage = new InstallPackage(msiPackage, DatabaseOpenMode.Transact))
            {
                // Must be set before extracting, because the package extracts its files relative
                // to its working directory.
                installPackage.WorkingDirectory = targetFolder;
                ExtractPackageFiles(installPackage, targetFolder);
                installPackage.Close();
            }

            this.Log(LogLevel.Verbose, "Extraction completed.");
        }

        private void ExtractPackageFiles(InstallPackage msiPackage, string targetFolder)
        {
            msiPackage.ExtractFiles();
            
            // A WITEMP folder left under the target is removed, with read-only attributes cleared
            // first for the same reason as in Extract.
            string tempFolderToRemove = Path.Combine(targetFolder, "WITEMP");
            if (Directory.Exists(tempFolderToRemove))
            {
                ClearReadOnly(new DirectoryInfo(tempFolderToRemove));
                Directory.Delete(tempFolderToRemove, true);
            }
        }

        /// <summary>
        /// The temp files removed in finally belong to the unbinder, not tmpFolder, which Extract
        /// still needs; the null check covers a constructor that throws.
        /// </summary>
        private void ExtractContainersFromBundle(string bundlePath, string tmpFolder)
        {
            Unbinder unbinder = null;
            try
            {
                unbinder = new Unbinder();
                unbinder.Message += new MessageEventHandler(MessageEventHandler);
                unbinder.Unbind(bundlePath, OutputType.Bundle, tmpFolder);
            }
            finally
            {
                unbinder?.DeleteTempFiles();
            }
        }

        /// <summary>
        /// Forwards each unbinder message to the log at Standard level with its id, level, resource
        /// name and source lines.
        /// </summary>
        private void MessageEventHandler(object sender, MessageEventArgs e)
        {
            this.Log(LogLevel.Standard, string.Format("MESSAGE: ID: {0}, LEVEL: {1}, RESOURCE: {2}, LINES: {3}", e.Id, e.Level, e.ResourceName, e.SourceLineNumbers));
        }
        #endregion
    }
}
