/*
 * Reads the per-user registry entries that record installed SDK copies, each a subkey under the
 * SDK root key, and turns them into flags for install and uninstall logic. The install reader
 * checks whether the target folder is already recorded. It also checks whether a registered entry
 * of the expected product and architecture sits in another folder. The uninstall reader counts
 * entries of this bundle and returns the details of the entry whose folder matches, or null.
 */
using System;

using Torlatix.FlexiCaptureSdk.InstallHelper;
using InstallRntHelper = Torlatix.FlexiCaptureSdk.InstallHelper.RntHelper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    class RntHelper
    {
        #region Install Methods

        /// <summary>
        /// A missing root key returns the flags at their RntInstallVars defaults; every subkey is
        /// visited, so later entries can only set flags, never clear them.
        /// </summary>
        internal static InstallRntHelper.RntInstallVars ReadRegistryOnInstall(
            string installDir, string bundleId, string libArch)
        {
            var rntVars = new InstallRntHelper.RntInstallVars();
            using (var sdkVersions = RegistryWrap.OpenRegistryKey(
                RegistryWrap.KeyLocation.CurrentUser, InstallRntHelper.RegKey.SDKRoot, false))
            {
                if (sdkVersions != null)
                {
                    var versions = sdkVersions.GetSubKeyNames();
                    foreach (var version in versions)
                    {
                        using (var subKey = sdkVersions.OpenSubKey(version))
                        {
                            var itemInstallDir = RegistryWrap.GetStringValue(subKey, "InstallDir", string.Empty);
                            var productName = RegistryWrap.GetStringValue(subKey, "ProductName", string.Empty);
                            var arch = RegistryWrap.GetStringValue(subKey, "Arch", string.Empty);
                            var isRegistered = RegistryWrap.GetBoolValue(subKey, "IsRegistered", false);
                            var isDirEq = FileSystem.PathsEqual(installDir, itemInstallDir);
                            // Product name and architecture use ordinal, case-sensitive Equals,
                            // unlike the case-insensitive checks in the uninstall reader.
                            var isProductNameValid = productName.Equals("FCSDK");
                            var isArchValid = arch.Equals(libArch);

                            // Any entry for the same folder sets this flag, whatever its product,
                            // architecture or registration.
                            if (isDirEq) { rntVars.IsInstallDirRegisteredForAnotherProduct = true; }

                            // Example: target D:\A and a registered entry with matching product
                            // and architecture at D:\B sets this flag; the same entry at D:\A sets
                            // only the folder flag above.
                            if (isRegistered && isProductNameValid && isArchValid && !isDirEq)
                            {
                                rntVars.IsComRegisteredForAnotherProduct = true;
                            }
                        }
                    }
                }
            }
            return rntVars;
        }

        #endregion

        #region Uninstall Methods

        /// <summary>
        /// Returns null when no entry's folder equals installDir, and the last matching entry when
        /// several do, since each match replaces rntVars.
        /// </summary>
        internal static InstallRntHelper.RntUninstallVars ReadRegistryOnUninstall(
           string installDir, string bundleId)
        {
            InstallRntHelper.RntUninstallVars rntVars = null;

            using (var sdkVersions = RegistryWrap.OpenRegistryKey(
                RegistryWrap.KeyLocation.CurrentUser, InstallRntHelper.RegKey.SDKRoot, false))
            {
                if (sdkVersions != null)
                {
                    var versions = sdkVersions.GetSubKeyNames();
                    foreach (var version in versions)
                    {
                        using (var subKey = sdkVersions.OpenSubKey(version))
                        {
                            var itemInstallDir = RegistryWrap.GetStringValue(subKey, "InstallDir", string.Empty);
                            var productName = RegistryWrap.GetStringValue(subKey, "ProductName", string.Empty);
                            var productBundleId = RegistryWrap.GetStringValue(subKey, "BundleId", string.Empty);
                            var isDirEq = FileSystem.PathsEqual(installDir, itemInstallDir);
                            var isBundleIdValid = productBundleId.Equals(bundleId, StringComparison.InvariantCultureIgnoreCase);
                            // Only an entry of the engine product counts.
                            var isProductNameValid = productName.Equals(InstallRntHelper.RegKey.ValueEngineProductName, StringComparison.InvariantCultureIgnoreCase);

                            // These are static counters on RntUninstallVars; this method only
                            // increments them, once per entry whose BundleId matches
                            // case-insensitively, and never resets them.
                            if (isBundleIdValid)
                            {
                                InstallRntHelper.RntUninstallVars.BundleInstallCount++;
                            }

                            // An entry counts toward LsInstallCount only if it is the engine
                            // product, belongs to this bundle and has IsLSInstalled set.
                            if (isProductNameValid && isBundleIdValid &&
                                RegistryWrap.GetBoolValue(subKey, "IsLSInstalled", false))
                            {
                                InstallRntHelper.RntUninstallVars.LsInstallCount++;
                            }

                            if (isDirEq)
                            {
                                // Built from this entry alone: missing flags read as false and a
                                // missing Arch as an empty string.
                                rntVars = new InstallRntHelper.RntUninstallVars
                                {
                                    IsInstallDirRegistered = true,
                                    IsComRegistered = RegistryWrap.GetBoolValue(subKey, "IsRegistered", false),
                                    IsVCRegistered = RegistryWrap.GetBoolValue(subKey, "IsVCInstalled", false),
                                    IsAooInstalled = RegistryWrap.GetBoolValue(subKey, "IsAooInstalled", false),
                                    Arch = RegistryWrap.GetStringValue(subKey, "Arch", string.Empty),
                                    IsLsInstalled = RegistryWrap.GetBoolValue(subKey, "IsLSInstalled", false),
                                    IsProductNameValid = isProductNameValid,
                                    IsBundleIdValid = isBundleIdValid
                                };
                            }
                        }
                    }
                }
            }
            return rntVars;
        }
        #endregion

    }
}
