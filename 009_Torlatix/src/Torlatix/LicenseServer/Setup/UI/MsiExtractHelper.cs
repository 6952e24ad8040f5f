/*
 * Unpacks the files of selected MSI packages from the running WiX bundle into target folders.
 * Extract first unbinds the bundle at WixBundleOriginalSource into a random temporary folder. For
 * each package id in _msiPackages it then opens that MSI and extracts its files to the mapped
 * target path. A compressed package is read from the unbound AttachedContainer folder, any other
 * from the bundle's source folder. Read-only attributes are cleared before each recursive delete.
 */
using System.Collections.Generic;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Deployment.WindowsInstaller.Package;
using Microsoft.Tools.WindowsInstallerXml;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.IO;

namespace Torlatix.LicenseServer.Setup.UI
{
	/// <summary>
	/// Extracts all files from *.msi packages
	/// </summary>
	class MsiExtractHelper
	{
		private readonly string _bundlePath;
		private readonly string _bundleDir;
		private readonly BootstrapperApplication _bootstrapperApplication;
		private readonly BootstrapperApplicationData _baData;
		/// <summary>
		/// Key - Package Id, value - target path 
		/// </summary>
		private readonly Dictionary< /*Package Id*/string, /*Target path*/string> _msiPackages;

		internal MsiExtractHelper(BootstrapperApplication bootstrapperApplication, BootstrapperApplicationData baData, Dictionary<string, string> msiPackages)
		{
			_bootstrapperApplication = bootstrapperApplication;
			_baData = baData;
			_bundlePath = _bootstrapperApplication.Engine.StringVariables["WixBundleOriginalSource"];
			_bundleDir = _bootstrapperApplication.Engine.StringVariables["WixBundleOriginalSourceFolder"];
			_msiPackages = msiPackages;
		}
		
		internal void Extract()
		{
		    // GetRandomFileName only produces a name; nothing is created on disk at this point.
		    var tmpFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		    
		    // Extract containers from Wix Bundle to temp folder
		    ExtractContainersFromBundle(_bundlePath, tmpFolder);

		    // Extract msi packages
		    foreach (var packages in _msiPackages)
		    {
		        ExtractFromPackage(tmpFolder, packages.Key, packages.Value);
            }
		    
            if (Directory.Exists(tmpFolder))
            {
                var dirInfo = new DirectoryInfo(tmpFolder);
                ClearReadOnly(dirInfo);
                Directory.Delete(tmpFolder, recursive: true);
            }
		}
		
		/// <summary>
		/// Recursively clears ReadOnly on the directory, its files and every subdirectory, because
		/// a recursive Directory.Delete fails on read-only entries.
		/// </summary>
		private void ClearReadOnly(DirectoryInfo directory)
		{
		    directory.Attributes &= ~System.IO.FileAttributes.ReadOnly;
		    
		    foreach (var file in directory.GetFiles())
		    {
		        file.Attributes &= ~System.IO.FileAttributes.ReadOnly;
		    }
		    
		    foreach (var subDirectory in directory.GetDirectories())
		    {
		        ClearReadOnly(subDirectory);
		    }
		}
		
		/// <summary>
		/// The MSI path is resolved from the payload's relative path. For a compressed package,
		/// payload pkg\a.msi is read from &lt;temp&gt;\AttachedContainer\pkg\a.msi; otherwise it is
		/// read from the folder holding the bundle.
		/// </summary>
		private void ExtractFromPackage(string workingDir, string packageId, string targetFolder)
		{
			// Get package path
			var package = _baData.GetPayloadLocalPath(packageId);	
			// Choose msi path, in Wix container or in compressed Wix container
			var pakcagePath = Path.Combine(_baData.IsCompressed(packageId) 
				? Path.Combine(workingDir, "AttachedContainer")
				: _bundleDir, package);
			
			this.Log(LogLevel.Verbose, $"Extracting files from package: '{package}' to '{targetFolder}'");
				
			// Open msi package
			using (var msiPackage = new InstallPackage(pakcagePath, DatabaseOpenMode.Transact) { WorkingDirectory = targetFolder})
			{
				// Peform extraction
				msiPackage.WorkingDirectory = targetFolder;
				ExtractPackageFiles(msiPackage, targetFolder);
				msiPackage.Close();
			}
			this.Log(LogLevel.Verbose, "Extraction completed.");
		}

		private void ExtractPackageFiles(InstallPackage msiPackage, string targetFolder)
		{
			// All voodoo stuff is inside ExtractFiles
		    msiPackage.ExtractFiles();
		    
		    // A WITEMP folder under the target is deleted after extraction, so only the package's
		    // files remain in the target folder.
		    var temp = Path.Combine(targetFolder, @"WITEMP");
		    if (Directory.Exists(temp))
		    {
                ClearReadOnly(new DirectoryInfo(temp));
                Directory.Delete(temp, recursive: true);
            }
		}

		private void ExtractContainersFromBundle(string bundlePath, string tmpFolder)
		{
		    Unbinder unbinder = null;
		    try
		    {
                unbinder = new Unbinder();
		        unbinder.Message += MessageEventHandler;
		        unbinder.Unbind(bundlePath, OutputType.Bundle, tmpFolder);
		    }
		    finally
		    {
		        // Runs even when Unbind throws; the null check covers a failing Unbinder
		        // constructor.
		        unbinder?.DeleteTempFiles();
            }
		}

        private void MessageEventHandler(object sender, MessageEventArgs e)
        {
            this.Log(LogLevel.Standard, $"MESSAGE: ID: {e.Id}, LEVEL: {e.Level}, RESOURCE: {e.ResourceName}, LINES: {e.SourceLineNumbers}");
        }
    }
}
