/*
 * Holds an install directory, product name and bundle ID, each starting as an empty string rather
 * than null.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Torlatix.FlexiCaptureSdk.Setup.UI.Utility.Runtime;

namespace Torlatix.FlexiCaptureSdk.Setup.UI.Utility.Runtime
{
    class RuntimeInfo
    {
        public string InstallDir { get; set; } = "";
        public string ProductName { get; set; } = "";
        public string BundleId { get; set; } = "";
    }
}
