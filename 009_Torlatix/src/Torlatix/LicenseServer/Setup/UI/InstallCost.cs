/*
 * Estimates whether the planned packages fit on disk. IsOutOfDiskSpace rebuilds a table holding
 * the Windows system drive and the install drive, adds the installed size of each package that
 * will be installed, or of a requested Torlatix package during repair, and returns true if any
 * drive in the table lacks room. GetOutOfDiskSpaceInfo reads the same table, so it must be called
 * after IsOutOfDiskSpace, because until then the drives field is null.
 */
namespace Torlatix.LicenseServer.Setup.UI
{
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using IO = System.IO;

    public class InstallCost
    {
        private Model model;
        /// <summary>
        /// Required size per drive, with at most two entries: the Windows drive, plus the install
        /// drive when its root differs.
        /// </summary>
        private Dictionary<IO.DriveInfo, long> drives;
        private IO.DriveInfo installDrive;
        private IO.DriveInfo windowsDrive;

        public InstallCost(Model Model)
        {
            this.model = Model;
        }

        private void InitDrives()
        {
            if (string.IsNullOrEmpty(this.model.Location))
            {
                // The parameter name is the localized destination-folder label in full UI mode and
                // the property name INSTALLDIR otherwise.
                throw new ArgumentNullException(this.model.IsFullUIMode? Resource.Installation_Details_Page_Destination_Folder: "INSTALLDIR", "Parameter cannot be read.");
            }

            this.drives = new Dictionary<IO.DriveInfo, long>();
            this.installDrive = null;

            string rootOfWindowsPath = IO.Path.GetPathRoot(new IO.FileInfo(Environment.SystemDirectory).FullName);
            string rootOfInstallDirPath = IO.Path.GetPathRoot(new IO.FileInfo(this.model.Location).FullName);

            foreach (IO.DriveInfo drive in IO.DriveInfo.GetDrives())
            {
                // When the install directory is on the Windows drive, both fields refer to the
                // same DriveInfo and it is added only once.
                if (drive.Name.Equals(rootOfWindowsPath))
                {
                    this.windowsDrive = drive;
                    this.drives.Add(this.windowsDrive, 0);
                }

                if (drive.Name.Equals(rootOfInstallDirPath, StringComparison.OrdinalIgnoreCase))
                {
                    this.installDrive = drive;
                    if (!rootOfInstallDirPath.Equals(rootOfWindowsPath, StringComparison.OrdinalIgnoreCase))
                    {
                        this.drives.Add(this.installDrive, 0);
                    }
                }
            }
        }

        private void PlanDiskSpaceForPackage(string package)
        {
            long packageInstalledSize = App.Current.BootstrapperApplicationData.GetPackageInstalledSize(package);
            // LicenseServer counts against both the Windows drive and a separate install drive, so
            // 200 MB adds 200 MB to each of C: and D:. Every other package counts against the
            // Windows drive only.
            if (package.Equals("LicenseServer"))
            {
                this.drives[this.windowsDrive] += packageInstalledSize;
                if (this.installDrive != null && this.installDrive != this.windowsDrive)
                {
                    this.drives[this.installDrive] += packageInstalledSize;
                }
            }
            else
            {
                this.drives[this.windowsDrive] += packageInstalledSize;
            }

            this.Log(LogLevel.Verbose, string.Format("Maximum space required to install package '{0}' : {1}.", package, packageInstalledSize));
        }

        private bool IsOutOfDiskSpace(IO.DriveInfo d, long requiredSize)
        {
            this.Log(LogLevel.Verbose, string.Format("Check available space on disk: {0}, required: {1}, available: {2}.", d.Name, requiredSize, d.AvailableFreeSpace));
            // Equal free space already counts as too little: 500 available against 500 required
            // returns true.
            return d.AvailableFreeSpace <= requiredSize;
        }

        public bool IsOutOfDiskSpace()
        {
            InitDrives();

            foreach (string packageName in model.InstallModel.GetPackages())
            {
                if (this.model.InstallModel.IsPackageToBeInstalled(packageName) ||
                        (this.model.InstallModel.IsTorlatixPackage(packageName) && this.model.InstallModel.IsPackageRequested(packageName) && this.model.InstallAction == LaunchAction.Repair))
                {
                    PlanDiskSpaceForPackage(packageName);
                }
            }

            foreach (KeyValuePair<IO.DriveInfo, long> item in drives)
            {
                // Returns at the first drive that is short.
                if (IsOutOfDiskSpace(item.Key, item.Value))
                {
                    return true;
                }
            }

            return false;
        }

        public string GetOutOfDiskSpaceInfo()
        {
            StringBuilder result = new StringBuilder("");
            foreach (KeyValuePair<IO.DriveInfo, long> item in drives)
            {
                if (IsOutOfDiskSpace(item.Key, item.Value))
                {
                    // Required and free sizes are both divided by 1024 with integer division, so
                    // 1,572,864 becomes 1536; each short drive adds one line.
                    result.Append(string.Format(Resource.OutOfSpace_Page_Info, item.Key.Name, (item.Value / 1024), item.Key.AvailableFreeSpace / 1024) + "\n");
                }
            }

            return result.ToString();
        }
    }
}
