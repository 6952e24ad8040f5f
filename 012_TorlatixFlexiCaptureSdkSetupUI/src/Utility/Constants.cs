/*
 * Collects the string identifiers the setup UI shares with the bundle and its packages: package
 * IDs, command-line property names and values, feature names and registry locations. PackageModel
 * compares package IDs with ordinary string equality, so spelling and case must match exactly.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI.Utility
{
    static class Constants
    {
        /// <summary>
        /// Name of the installation folder property, kept apart from the command-line INSTALLDIR
        /// name below.
        /// </summary>
        public static readonly string InstallFolderId = "INSTALLFOLDER";

        public static class Packages
        {
            /// <summary>
            /// Unlike the other package IDs this is a property, not a const, so it cannot appear
            /// where a constant expression is required, such as a switch case label.
            /// </summary>
            public static string Main => "FlexiCaptureSdkPackage";
            public const string NetFxRedist = "NetFx461Redist";
            public const string WibuDrivers = "CodeMeterRuntime";
            public const string AooFcSdkPackage = "TorlatixDigitalDocuments64";
            public const string LicenseServer = "LSRuntime";
        }

        /// <summary>
        /// Property names accepted on the setup command line. The last three are the allowed values
        /// for REGISTERCOM.
        /// </summary>
        public static class CmdParam
        {
            public const string InstallDir = "INSTALLDIR";
            public const string Runtime = "RUNTIME";
            public const string ServerName = "SERVERNAME";
            public const string LicenseSrv = "LICENSESRV";
            public const string Protocol = "PROTOCOL";
            public const string Modules = "MODULES";
            public const string DeinstallRuntime = "DEINSTALLRUNTIME";
            public const string RegisterCom = "REGISTERCOM";
            public const string WibuDr = "WIBUDR";
            public const string PDF = "PDF";
            public const string OfficeConverters = "OFFICECONVERTERS";
            public const string LicenseDataDir = "LICENSEDATADIR";
            public const string ValueRegisterComNo = "NO";
            public const string ValueRegisterComYes = "YES";
            public const string ValueRegisterComForce = "FORCE";
        }

        /// <summary>
        /// Feature identifiers whose values do not always follow the constant names. For example
        /// Pdf is "FeatureApfdl" and DigitalDocuments is "FeatureOfficeConverter", so search by
        /// value when tracing a feature.
        /// </summary>
        public static class EngineFeatures
        {
            public const string EngineCoreFiles = "FeatureCore";
            public const string FCEngineDeveloper = "FeatureFCEngineDeveloper";
            public const string Pdf = "FeatureApfdl";
            public const string RegisterCOM = "FeatureRegisterCOM";
            public const string CompareDocuments = "FeatureCompareDocuments";
            public const string DigitalDocuments = "FeatureOfficeConverter";
            public const string Documentation = "FeatureDocumentation";
            public const string Samples = "FeatureSamples";
            public const string SupportWibu = "FeatureWibu";
        }

        /// <summary>
        /// KeyFineReaderEngine carries no hive prefix. RegistryHelper.GetRegistryValue instead
        /// expects the first path segment to be a hive name such as HKLM.
        /// </summary>
        public static class Registry
        {
            public const string KeyFineReaderEngine = @"SOFTWARE\TORLATIX\SDK\12\FineReader Engine";
            public const string ValueInstallDir = "InstallDir";
            public const string ValueInterfaceLanguage = @"InterfaceLanguage";
            public const string ValueSetupUiDebugMode = @"SetupUiDebugMode";
        }
    }
}
