/*
 * Estimates whether the requested packages fit on disk. IsOutOfDiskSpace(string) rebuilds a
 * per-drive byte tally for the Windows system drive and the install drive. It then walks every
 * requested package, adds its cache and install sizes to one of those drives, and compares each
 * tally with that drive's free space. GetOutOfDiskSpaceInfo reads the same tally, so it must be
 * called after IsOutOfDiskSpace(string).
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Torlatix.FlexiCaptureSdk.Setup.UI.Utility;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
  public class InstallCost
  {
    private const long KilobyteInBytes = 1024;

    /// <summary>
    /// Bytes required per drive. It holds one key when Windows and the install folder share a root,
    /// and two otherwise.
    /// </summary>
    Dictionary<DriveInfo, long> drives = null;
    DriveInfo installDrive = null;
    DriveInfo windowsDrive = null;

    readonly Utility.PackageModel _packageModel = null;
    readonly BootstrapperApplicationData _baData = App.Current.BootstrapperApplicationData;

    private void InitializeDisks(string installFolder)
    {
      if (string.IsNullOrEmpty(installFolder))
        throw new ArgumentNullException("Destination folder");

      drives = new Dictionary<DriveInfo, long>();

      string windowsDriveName = Path.GetPathRoot((new FileInfo(Environment.SystemDirectory)).FullName);
      string installDriveName = Path.GetPathRoot(new FileInfo(installFolder).FullName);

      foreach (DriveInfo drive in DriveInfo.GetDrives())
      {
        if (drive.Name.Equals(windowsDriveName, StringComparison.OrdinalIgnoreCase))
        {
          windowsDrive = drive;
          drives.Add(windowsDrive, 0);
        }

        if (drive.Name.Equals(installDriveName, StringComparison.OrdinalIgnoreCase))
        {
          installDrive = drive;
          // Skipping the second Add avoids a duplicate-key exception. For C:\Windows\system32 and
          // C:\Program Files\App both roots are C:\, so windowsDrive and installDrive are the same
          // entry.
          if (!installDriveName.Equals(windowsDriveName, StringComparison.OrdinalIgnoreCase))
            drives.Add(installDrive, 0);
        }
      }
    }
    internal InstallCost(Utility.PackageModel packageModel)
    {
      _packageModel = packageModel;
    }
    public bool IsOutOfDiskSpace(string installFolder)
    {
      this.Log(LogLevel.Verbose, "Evaluating disk space required to install the selected features...");

      InitializeDisks(installFolder);

      foreach (string packageId in _packageModel.GetIdList())
      {
        if (_packageModel.IsRequested(packageId))
          PlanDiskSpaceForPackage(packageId);
      }

      return 0 < drives.Where(d => IsOutOfDiskSpace(d.Key, d.Value)).Count();
    }
    private void PlanDiskSpaceForPackage(string packageId)
    {
      Package package = _packageModel[packageId];

      // Packages that are not local add their cached size to the Windows drive, or zero when they
      // are not cached.
      if (!_packageModel.IsLocal(packageId))
      {
        long cacheSize = _baData.IsPackageCached(packageId) ? _baData.GetPackageCachedSize(packageId) : 0;
        drives[windowsDrive] += cacheSize;
      }

      // Packages with features are sized feature by feature. Otherwise a non-local package adds
      // its whole installed size, to the install drive only for the main package and to the
      // Windows drive for the rest. A local package without features adds nothing.
      if (_baData.HasFeatures(packageId))
      { //from ba data.
        foreach (var feature in package.Features)
        {
          if (package.IsFeatureExecuteInstall(feature.Key)) PlanDiskSpaceForFeature(feature.Key, packageId);
        }
      }
      else if (!_packageModel.IsLocal(packageId))
      {
        long packageSize = _baData.GetPackageInstalledSize(packageId);

        bool packageInInstallDrive = packageId.Equals(Constants.Packages.Main);
        drives[packageInInstallDrive ? installDrive : windowsDrive] += packageSize;
      }
    }
    private void PlanDiskSpaceForFeature(string feature, string package)
    {
      int featureSize = _baData.GetFeatureSize(feature, package);
      string featurePath = _baData.GetFeatureDirectory(feature, package);

      bool featureInInstallDrive = InstallModel.IsDirectoryOnInstallDisk(featurePath);

      drives[featureInInstallDrive ? installDrive : windowsDrive] += featureSize;
    }
    private bool IsOutOfDiskSpace(DriveInfo drive, long requiredSize)
    {
      this.Log(LogLevel.Verbose, $"Volume: '{drive.Name}'; required space: {requiredSize/KilobyteInBytes} KB; available space: {drive.AvailableFreeSpace/KilobyteInBytes} KB.");
      // Equal free and required space already counts as out of space. Sizes are logged in whole KB
      // by integer division, so 1536 bytes shows as 1 KB.
      bool res = drive.AvailableFreeSpace <= requiredSize;
      if (res)
        this.Log(LogLevel.Error, "Out od disk space: '" + drive.Name + "'");

      return res;
    }
    public string GetOutOfDiskSpaceInfo()
    {
      // Yields one formatted, newline-terminated line per drive that is short of space, or an
      // empty string when every drive fits.
      StringBuilder message = new StringBuilder("");
      foreach (var drive in drives)
      {
        if (IsOutOfDiskSpace(drive.Key, drive.Value))
        {
          message.Append(string.Format(Resource.Error_Out_Of_Space_Info,
            drive.Key.Name, drive.Value / KilobyteInBytes, drive.Key.AvailableFreeSpace / KilobyteInBytes) + "\n");
        }
      }
      return message.ToString();
    }
  }
}
