/*
 * Reads the display name and display version of an installed bundle from its uninstall registry
 * entry under HKLM, keyed by GUID. It looks in the 64-bit view first, then the 32-bit view, and
 * returns empty when neither has the value.
 */
using System.Xml.XPath;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Torlatix.FlexiCaptureSdk.Setup.UI.Utility;


namespace Torlatix.FlexiCaptureSdk.Setup.UI.Utility
{
    class ARP
    {
        private static string ArpBasePath = @"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        public static string BundleName(string guid)
        {
            var arpPath = ArpBasePath + @"\" + guid;
            return RegistryHelper.GetRegistryValue(arpPath, "DisplayName", RegistrySearchPolicy.FirstX64);
        }

        public static string BundleVersion(string guid)
        {
            var arpPath = ArpBasePath + @"\" + guid;
            return RegistryHelper.GetRegistryValue(arpPath, "DisplayVersion", RegistrySearchPolicy.FirstX64);
        }

    }

}
