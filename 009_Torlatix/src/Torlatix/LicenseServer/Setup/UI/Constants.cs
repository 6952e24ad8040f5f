/*
 * String constants shared by the setup UI: three bundle package names and, in CmdParam, four
 * upper-case property names.
 */
using Torlatix.LicenseServer.Setup.UI.Utility;

namespace Torlatix.LicenseServer.Setup.UI
{
    static class Constants
    {
        public const string NetFxPackage = "NetFx461Redist";

        public const string MainPackageName = "LicenseServer";

        public const string WibuPackageName = "CodeMeterRuntime";

        /// <summary>
        /// Command-line property names, kept apart from the package names.
        /// </summary>
        internal static class CmdParam
        {
            public const string InstallDir = "INSTALLDIR";
            public const string Protocol = "PROTOCOL";
            public const string WibuDr = "WIBUDR";
            public const string LicenseDataDir = "LICENSEDATADIR";
        }
    }
}
