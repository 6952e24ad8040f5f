/*
 * Holds the registry key and value names used to record SDK installations under SDKRoot in the
 * CurrentUser hive named by Hive. It also defines two holders of flags for install and uninstall
 * checks. RntUninstallVars keeps its two counts static, so every instance shares them, while each
 * instance has its own flags.
 */
using Microsoft.Win32;
using System;
using System.IO;

namespace Torlatix.FlexiCaptureSdk.InstallHelper.RntHelper
{
    internal class RntInstallVars
    {
        internal bool IsInstallDirRegisteredForAnotherProduct = false;
        internal bool IsComRegisteredForAnotherProduct = false;
    }

    internal static class RegKey
    {
        /// <summary>
        /// RegistryWrap.OpenBaseKey maps this to the current user hive, in the 64-bit view on a
        /// 64-bit OS.
        /// </summary>
        internal const RegistryWrap.KeyLocation Hive = RegistryWrap.KeyLocation.CurrentUser;

        internal const string Torlatix = "TORLATIX";

        internal const string Sdk = "SDK";

        internal const string SdkVersion = "12";

        internal const string Installations = "Installations";

        internal const string Installation = "Installation_";

        internal const string InstallDir = "InstallDir";

        internal const string IsVCInstalled = "IsVCInstalled";

        internal const string Arch = "Arch";

        internal const string IsLSInstalled = "IsLSInstalled";

        internal const string IsRegistered = "IsRegistered";

        internal const string IsAooInstalled = "IsAooInstalled";

        internal const string ProductName = "ProductName";

        internal const string ValueEngineProductName = "FCSDK";

        internal const string BundleId = "BundleId";

        internal const string ValueBundleIdUnspecified = "none";

        /// <summary>
        /// Resolves to SOFTWARE\TORLATIX\SDK\12\Installations under the chosen hive.
        /// </summary>
        internal static readonly string SDKRoot = Path.Combine("SOFTWARE", Torlatix, Sdk, SdkVersion, Installations);
    }

    internal class RntUninstallVars
    {
        /// <summary>
        /// Static, so every RntUninstallVars instance reads and writes the same counts, and
        /// ToString reports these shared values.
        /// </summary>
        internal static int BundleInstallCount;

        internal static int LsInstallCount;

        internal string Arch = String.Empty;

        internal bool IsComRegistered = false;

        internal bool IsVCRegistered = false;

        internal bool IsAooInstalled = false;

        internal bool IsLsInstalled = false;

        internal bool IsInstallDirRegistered = false;

        internal bool IsBundleIdValid = false;

        internal bool IsProductNameValid = false;

        /// <summary>
        /// When IsInstallDirRegistered is false, only the short message is returned and the other
        /// fields are ignored; IsBundleIdValid and IsProductNameValid never appear in the text.
        /// </summary>
        public override string ToString()
        {
            return !IsInstallDirRegistered ? "Product is not registred." :
                "IsComRegistered = " + IsComRegistered +
                ", IsVCRegistered = " + IsVCRegistered + ", " +
                "IsAooInstalled = " + IsAooInstalled + ", " +
                "IsLsInstalled = " + IsLsInstalled + ", " +
                "Arch = " + Arch + ", " +
                "BundleInstallCount = " + BundleInstallCount + ", " +
                "LsInstallCount = " + LsInstallCount + ".";
        }
    }
}
