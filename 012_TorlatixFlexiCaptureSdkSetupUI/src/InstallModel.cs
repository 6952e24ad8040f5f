/*
 * Holds the choices for an SDK setup run and moves them between the command line, the installed
 * packages, registry-derived engine variables and the bootstrapper engine. The state is filled by
 * CommandLine's methods, from the main package's feature states (ToModel), or from engine
 * variables (UpdateFromEngine, RestoreInfoFromRegestry). It is then pushed back as feature
 * requests (FromModel) and as engine string variables (UpdateEngineVariables). AddPackage must
 * register the main package before any member that reads EnginePackage runs. SavePreviousValues
 * takes a snapshot of the selection so the samples checks can tell new, kept and removed samples
 * apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Torlatix.FlexiCaptureSdk.InstallHelper;
using Torlatix.FlexiCaptureSdk.Setup.UI.Utility;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    /// <summary>
    /// Pairs a feature's current state with a request flag that starts true only when the feature
    /// is installed locally.
    /// </summary>
    internal class Feature
    {
        internal Microsoft.Tools.WindowsInstallerXml.Bootstrapper.FeatureState State;
        internal bool Request;
        internal Feature(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.FeatureState state)
        {
            State = state;
            Request = (State == Microsoft.Tools.WindowsInstallerXml.Bootstrapper.FeatureState.Local); 
        }
    }

    internal class InstallModel
    {
        private Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine Engine => App.Current.Engine;

        #region Path properties

        /// <summary>
        /// Computed once as CommonApplicationData\TORLATIX\FCSDK\12\FlexiCapture SDK\Samples.
        /// SamplesFilesExist, and through it EXTRACT_SAMPLES, checks this folder.
        /// </summary>
        public readonly static string SamplesFolderPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "TORLATIX", "FCSDK", "12", "FlexiCapture SDK", "Samples");

        #endregion

        #region Consoles and Components

        public bool IsEngineLib64 => LibArch.Equals("x64");

        public string LibArch => "x64";

        #endregion
        
        #region Common properties, applyed to all components

        /// <summary>
        /// Empty means no folder has been chosen yet; UpdateFromEngine fills it from the registry
        /// only while it is still empty.
        /// </summary>
        public string Location = string.Empty;

        public bool IsRuntime { get; set; } = false;

        public bool IsRuntimeInstall { get; set; } = false;

        public bool IsRuntimeUninstallRequired { get; set; } = false;

        public bool WibuDrivers { get; set; } = false;

        public bool DigitalDocuments { get; set; } = false;

        public bool Samples { get; set; } = false;

        public bool Documentation { get; set; } = false;

        public string CustomerProjectID { get; set; } = string.Empty;

        public bool GetActivationToken { get; set; } = true;

        public string LicenseFilePath { get; set; } = string.Empty;

        /// <summary>
        /// Set together with the value by UpdateFromEngine when the path comes from the registry;
        /// UpdateEngineVariables then sends it as ACTIVATION_FILE_ENCODE instead of splitting it.
        /// </summary>
        public bool IsLicenseFilePathEncoded { get; private set; } = false;

        public string LicenseFilePwd { get; set; } = string.Empty;

        /// <summary>
        /// When true, UpdateEngineVariables writes the password to PASSWORD_ENCODE instead of
        /// PASSWORD.
        /// </summary>
        public bool IsLicenseFilePwdEncoded { get; private set; } = false;

        public bool GetServerName { get; set; } = false;

        bool WasVisualComponents { get; set; } = false;

        bool WasWibuDrivers { get; set; } = false;

        public bool WasSamples { get; private set; } = false;

        bool WasDocumentation { get; set; } = false;

        bool WasDigitalDocuments { get; set; } = false;

        bool WasCompareDocuments { get; set; } = false;

        /// <summary>
        /// True when samples are selected now but were not at the last SavePreviousValues call.
        /// </summary>
        public bool IsCpIdRequired => !WasSamples && Samples;

        public bool DeleteSamplesFolder { get; set; } = false;

        public bool SamplesFilesExist => FileSystem.IsDirectoryNotEmpty(SamplesFolderPath);

        /// <summary>
        /// Samples are installed when newly selected, or reinstalled on Repair while still
        /// selected. With Samples and WasSamples both true, this is true only for Repair.
        /// </summary>
        public bool InstallOrReinstallSamples => Samples && (!WasSamples || Model.InstallAction == Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LaunchAction.Repair);
        
        /// <summary>
        /// The reverse case: samples that were present are removed when deselected or when the
        /// action is Uninstall.
        /// </summary>
        public bool UninstallSamples => WasSamples && (!Samples || Model.InstallAction == Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LaunchAction.Uninstall);
        #endregion

        #region Runtime common properties

        public string ServerLocation { get; set; } = string.Empty;

        public string ProtocolType { get; set; } = "LocalInterprocessCommunication";

        /// <summary>
        /// Holds one flag for each of the four names in AllModulesStr, including the None and All
        /// entries; all are false after construction.
        /// </summary>
        public readonly Dictionary<string, bool> Modules = new Dictionary<string, bool>();
        private static readonly string AllModulesStr = "None,PDF,OfficeConverters,All";
        private static readonly string[] AllModules = AllModulesStr.Split(',');

        public bool LicenseSrv { get; set; } = true;

        public bool IsLsRuntimeRequired { get; set; } = false;

        public bool RegisterCOM { get; set; } = false;

        public string RegisterComInRuntime { get; set; } = "YES";

        public string LicenseDataDir { get; set; } = string.Empty;

        #endregion

        public readonly PackageModel Packages = new PackageModel();

        #region Static dictionaries

        /// <summary>
        /// Maps protocol keys to display text. It is static but filled in the constructor with Add,
        /// so constructing a second InstallModel throws ArgumentException on the duplicate key.
        /// </summary>
        public static readonly Dictionary<string, string> ProtocolTypes = new Dictionary<string, string>();

        #endregion

        public InstallModel()
        {
            foreach ( string m in AllModules )
            {
                Modules.Add(m, false);
            }
            ProtocolTypes.Add("NamedPipes", Resource.ProtocolType_NamedPipes);
            ProtocolTypes.Add("TCP/IP", Resource.ProtocolType_TcpIp);
            ProtocolTypes.Add("LocalInterprocessCommunication", Resource.ProtocolType_LocalInterprocessCommunication);
        }

        /// <summary>
        /// Sets all four entries, so Modules["All"] and Modules["None"] both end up equal to value.
        /// </summary>
        public void SetModulesValue(bool value)
        {
            foreach ( string module in AllModules )
            {
                Modules[module] = value;
            }
        }
        
        /// <summary>
        /// Names only switch modules on, and nothing is cleared first. "none" or "all", in any
        /// case, sets every entry and stops reading, so "PDF,none" ends with everything false,
        /// while "PDF" alone leaves OfficeConverters unchanged. Other names are matched
        /// case-sensitively, so "pdf", or the empty name from "MODULES=", throws.
        /// </summary>
        public void ExtractModules(string[] moduleNames)
        {
            foreach (string module in moduleNames)
            {
                if ( module.Equals("none", StringComparison.InvariantCultureIgnoreCase) )
                {
                    SetModulesValue(false);
                    break;
                }
                if (module.Equals("all", StringComparison.InvariantCultureIgnoreCase))
                {
                    SetModulesValue(true);
                    break;
                }
                if ( AllModules.Contains(module) )
                {
                    Modules[module] = true;
                }
                else
                {
                    throw new ArgumentException(string.Format(Resource.Invalid_Parameter_Value, "MODULES", AllModulesStr, module));
                }
            }
            // After any accepted list, DigitalDocuments follows the OfficeConverters flag.
            DigitalDocuments = Modules["OfficeConverters"];
        }

        #region Packages

        /// <summary>
        /// Null until AddPackage sees the main package id. IsEngineMsiInstalled, ToModel() and
        /// FromModel all dereference it.
        /// </summary>
        internal Package EnginePackage { get; private set; }
        /// <summary>
        /// These look packages up by fixed ids in Packages each time they are read.
        /// </summary>
        private Package LicenseServerPackage => Packages["LSRuntime"];
        private Package AooPackage => Packages["TorlatixDigitalDocuments64"];
        internal Package WibuPackage => Packages["CodeMeterRuntime"];

        public bool IsEngineMsiInstalled => EnginePackage.IsLocal();

        public bool IsLsRuntimeInstalled => LicenseServerPackage.IsLocal();

        public bool IsNetFxRedistInstalled => Packages["NetFx461Redist"].IsLocal();

        public static bool IsMainPackage(string packageId) => packageId.Equals(Constants.Packages.Main);

        public static bool IsWibuPackage(string packageId) => packageId.Equals("CodeMeterRuntime");

        #endregion

        #region Methods
        
        /// <summary>
        /// Every id is added to Packages. An id equal to the main id also becomes EnginePackage,
        /// and a later main id would replace it.
        /// </summary>
        public void AddPackage(string packageId)
        {
            Package package = Packages.Add(packageId);
            if ( IsMainPackage(packageId) )
            {
                EnginePackage = package;
            }
        }

        public void SetDefaultsForDeveloper()
        {
            Samples = true;
            Documentation = true;
            WibuDrivers = false;
            DigitalDocuments = false;
            SetModulesValue(true);
        }
        
        public void SetUninstall()
        {
            Samples = false;
            Documentation = false;
            WibuDrivers = false;
            DigitalDocuments = false;
            SetModulesValue(false);
        }

        /// <summary>
        /// Call this before the user changes the selection. Of these snapshots, only WasSamples is
        /// read in this class, through IsCpIdRequired, InstallOrReinstallSamples and
        /// UninstallSamples.
        /// </summary>
        public void SavePreviousValues()
        {
            WasWibuDrivers = WibuDrivers;
            WasSamples = Samples;
            WasDocumentation = Documentation;
            WasDigitalDocuments = DigitalDocuments;
        }

        /// <summary>
        /// Rebuilds the selection from the main package's installed features; every module flag
        /// follows FeatureCore alone.
        /// </summary>
        public void ToModel()
        {
            WibuDrivers = EnginePackage.IsLocal("FeatureWibu");
            Samples = EnginePackage.IsLocal("FeatureSamples");
            Documentation = EnginePackage.IsLocal("FeatureDocumentation");
            DigitalDocuments = EnginePackage.IsLocal("FeatureOfficeConverter");
            SetModulesValue(EnginePackage.IsLocal("FeatureCore"));
        }

        /// <summary>
        /// For a runtime uninstall, every module is marked, and COM registration and office
        /// converters are taken from the recorded uninstall variables.
        /// </summary>
        public void ToModel(InstallHelper.RntHelper.RntUninstallVars UninstallVars)
        {
            SetModulesValue(true);
            RegisterCOM = UninstallVars.IsComRegistered;
            DigitalDocuments = UninstallVars.IsAooInstalled;
        }

        private bool IsDevPackageFound => (Engine.StringVariables["DevPackage32Found"].Equals("5")
                                        || Engine.StringVariables["DevPackage64Found"].Equals("5")
                                        || (Engine.StringVariables["DevPackage6432Found"].Equals("5")));

        /// <summary>
        /// requestLocal drives the main package and its core feature. A runtime setup requests the
        /// license server package only when IsLsRuntimeRequired is set, and takes the PDF and
        /// office features from Modules. A developer setup requests its developer and PDF features
        /// with requestLocal and each optional feature from its own flag. In both branches, the
        /// office feature and the digital-documents package follow the same flag.
        /// </summary>
        public void FromModel(bool requestLocal)
        {
            EnginePackage.SetLocal(requestLocal);
            EnginePackage.RequestLocal("FeatureCore", requestLocal);
            if ( IsRuntime )
            {
                LicenseServerPackage.SetLocal(IsLsRuntimeRequired);
                EnginePackage.RequestLocal("FeatureApfdl", Modules["PDF"] );
                AooPackage.SetLocal(Modules["OfficeConverters"]);
                EnginePackage.RequestLocal("FeatureOfficeConverter", Modules["OfficeConverters"]);
            }
            else
            {
                EnginePackage.RequestLocal("FeatureFCEngineDeveloper", requestLocal);
                EnginePackage.RequestLocal("FeatureApfdl", requestLocal);
                AooPackage.SetLocal(DigitalDocuments);
                EnginePackage.RequestLocal("FeatureOfficeConverter", DigitalDocuments);
                EnginePackage.RequestLocal("FeatureDocumentation", Documentation);
                EnginePackage.RequestLocal("FeatureSamples", Samples);
                EnginePackage.RequestLocal("FeatureWibu", WibuDrivers);
            }
        }

        /// <summary>
        /// TYPE is set to Developer first and overwritten with Runtime when IsRuntime, and only
        /// that case writes the runtime variables. SERVERNAME, PROTOCOL and WIBUDR are written for
        /// both types.
        /// </summary>
        public void UpdateEngineVariables()
        {
            Engine.StringVariables["INSTALLDIR"] = Location;
            Engine.StringVariables["TYPE"] = "Developer";
            Engine.StringVariables["CUSTOMERPROJECTID"] = CustomerProjectID;
            Engine.StringVariables["GET_TOKEN"] = GetActivationToken ? "Yes" : "No";
            // Activation data is sent only when a token is wanted and a license path is set;
            // otherwise ACTIVATION_FILE and PASSWORD are cleared.
            if (GetActivationToken && !string.IsNullOrEmpty(LicenseFilePath))
            {
                Engine.StringVariables[IsLicenseFilePwdEncoded ? "PASSWORD_ENCODE" : "PASSWORD"] = LicenseFilePwd;

                if (IsLicenseFilePathEncoded)
                {
                    Engine.StringVariables["ACTIVATION_FILE_ENCODE"] = LicenseFilePath;
                }
                else
                {
                    Engine.StringVariables["ACTIVATION_FILE_NAME"] = Path.GetFileName(LicenseFilePath);
                    // A plain path is split: C:\Lic\a.lic gives ACTIVATION_FILE_NAME "a.lic" and
                    // ACTIVATION_FILE_DIR "C:\Lic\", with the trailing separator added.
                    Engine.StringVariables["ACTIVATION_FILE_DIR"] = Path.GetDirectoryName(LicenseFilePath) + Path.DirectorySeparatorChar;
                }
            }
            else
            {
                Engine.StringVariables["ACTIVATION_FILE"] = string.Empty;
                Engine.StringVariables["PASSWORD"] = string.Empty;
            }
            Engine.StringVariables["DELETE_SAMPLES"] = DeleteSamplesFolder ? "1" : "";
            // Samples are extracted only when they are to be installed or reinstalled and the
            // folder is either not reported as non-empty or is being deleted. A Repair with a
            // non-empty folder and no delete gives an empty value.
            Engine.StringVariables["EXTRACT_SAMPLES"] = InstallOrReinstallSamples && (!SamplesFilesExist || DeleteSamplesFolder) ? "1" : "";
            if ( IsRuntime )
            {
                Engine.StringVariables["TYPE"] = "Runtime";
                Engine.StringVariables["RUNTIME"] = IsRuntimeInstall ? "Yes" : string.Empty;
                Engine.StringVariables["DEINSTALLRUNTIME"] = IsRuntimeUninstallRequired ? "Yes" : string.Empty;
                Engine.StringVariables["REGISTERCOM"] = RegisterCOM ? "Yes" : "No";
                Engine.StringVariables["LICENSESRV"] = LicenseSrv ? "Yes" : "No";
                // Written only when set, so an empty LicenseDataDir leaves the engine's existing
                // variable as it was.
                if (!string.IsNullOrEmpty(LicenseDataDir))
                {
                    Engine.StringVariables["LICENSEDATADIR"] = LicenseDataDir;
                }
                Engine.StringVariables["BUNDLE_ID"] = App.Current.BootstrapperApplicationData.GetBundleId();
                Engine.StringVariables["PDF"] = Modules["PDF"] ? "yes" : "no";
            }
            Engine.StringVariables["SERVERNAME"] = ServerLocation;
            Engine.StringVariables["PROTOCOL"] = ProtocolType;
            Engine.StringVariables["WIBUDR"] = WibuDrivers ? "Yes" : "No";
        }


        #endregion

        #region Restore info from registry

        /// <summary>
        /// Location is taken only if the registry folder still exists on disk, and the CPID only if
        /// it is non-empty.
        /// </summary>
        internal void RestoreInfoFromRegestry()
        {
            if (Engine.StringVariables.Contains("RegSearchInstallLocation"))
            {
                string regInstallDir = Engine.StringVariables["RegSearchInstallLocation"];
                if (Directory.Exists(regInstallDir))
                    Location = regInstallDir;
            }

            if (Engine.StringVariables.Contains("RegCPID"))
            {
                string CPID = Engine.StringVariables["RegCPID"];
                if ( !string.IsNullOrEmpty(CPID) )
                {
                    CustomerProjectID = CPID;
                    Extension.Log(this, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "CustomerProjectID updated from registry: " + CustomerProjectID);
                }
            }
        }

        #endregion

        public static bool IsDirectoryOnInstallDisk(string dir)
        {
            return dir.Equals(Constants.InstallFolderId);
        }

        /// <summary>
        /// Each item shows the display text and carries the protocol key in Tag. Selection needs an
        /// exact, case-sensitive key match, so a ProtocolType stored as typed, such as "tcp/ip",
        /// selects no item.
        /// </summary>
        public void PrepareComboBox(ComboBox combo)
        {

            combo.Items.Clear();
            foreach (var prtType in ProtocolTypes)
            {
                combo.Items.Add(new ComboBoxItem()
                {
                    Content = prtType.Value,
                    Tag = prtType.Key
                });
            }
            var item = combo.Items.Cast<ComboBoxItem>().SingleOrDefault(x => (string)x.Tag == ProtocolType);
            if (item != null) { combo.SelectedItem = item; }
        }

        /// <summary>
        /// Each lookup sits in its own try, so a missing variable or any failure skips just that
        /// value. The install-folder variable is chosen by OS bitness and only fills an empty
        /// Location; the CPID, license path and password lookups always use the variables ending in
        /// 64.
        /// </summary>
        internal void UpdateFromEngine()
        {
            try
            {
                var subKey = Environment.Is64BitOperatingSystem ? "RegINSTALLDIR64" : "RegINSTALLDIR86";
                var regInstalLDir = App.Current.Engine.StringVariables[subKey];
                if (string.IsNullOrEmpty(Location) && !string.IsNullOrEmpty(regInstalLDir))
                {
                    Location = regInstalLDir;
                    Extension.Log(this, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "InstallDir updated from registry: " + Location);
                }
            }
            catch { /*no matter what is wrong just skip */ }

            var sfx = "64";

            // CPID
            try
            {
                var CPID = App.Current.Engine.StringVariables["RegCPID" + sfx];
                if (!string.IsNullOrEmpty(CPID))
                {
                    CustomerProjectID = CPID;
                    Extension.Log(this, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "CustomerProjectID updated from registry: " + CustomerProjectID);
                }
            }
            catch { /*no matter what is wrong just skip */ }

            try
            {
                var licPath = App.Current.Engine.StringVariables["RegLicensePath" + sfx];
                if (!string.IsNullOrEmpty(licPath))
                {
                    LicenseFilePath = licPath;
                    // A path or password that comes from the registry is marked as encoded and
                    // turns the activation token on, so UpdateEngineVariables sends it under the
                    // _ENCODE names.
                    IsLicenseFilePathEncoded = true;
                    GetActivationToken = true;
                    Extension.Log(this, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "LicenseFilePath updated from registry: " + LicenseFilePath);
                }
            }
            catch { /*no matter what is wrong just skip */ }

            try
            {
                var licPwd = App.Current.Engine.StringVariables["RegLicensePwd" + sfx];
                if (!string.IsNullOrEmpty(licPwd))
                {
                    LicenseFilePwd = licPwd;
                    IsLicenseFilePwdEncoded = true;
                    GetActivationToken = true;
                    Extension.Log(this, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "LicenseFilePassword updated from registry");
                }
            }
            catch { /*no matter what is wrong just skip */ }
        }
    }
}
