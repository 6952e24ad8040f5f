/*
 * Holds the installer's state: the user's choices (install location, license data directory,
 * protocol, Wibu drivers) and the detected state of each package and feature, keyed by package id.
 * Callers fill Packages and RelatedPackages through the Add methods. MigrateOnUpgrade then copies
 * what major-upgrade related packages reported onto the packages being installed.
 * UpdatePackagesFromModel and UpdateEngineVariables push the choices into the engine, as the main
 * package's request and as the INSTALLDIR, LICENSEDATADIR, PROTOCOL and WIBUDR string variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.LicenseServer.Setup.UI
{
    internal class InstallModel
    {
        #region Model properties

        internal bool WibuDrivers { get; set; }
        internal string Location = string.Empty;
        public bool UseCustomLicenseDir;
        public string LicenseDataDir = string.Empty;

        /// <summary>
        /// Holds a key of ProtocolTypes; it is written to PROTOCOL and used by PrepareComboBox to
        /// preselect the matching entry.
        /// </summary>
        internal string ProtocolType { get; set; } = "LocalInterprocessCommunication";

        /// <summary>
        /// Maps protocol keys, the values stored in ProtocolType, to the localized text shown in
        /// the combo box.
        /// </summary>
        internal readonly static Dictionary<string, string> ProtocolTypes = new Dictionary<string, string>();
        #endregion

        /// <summary>
        /// Most members below index this dictionary directly, so they throw KeyNotFoundException
        /// for ids never added through AddPackage.
        /// </summary>
        internal readonly Dictionary<string, Package> Packages = new Dictionary<string, Package>();
        /// <summary>
        /// Operation and feature states reported for related packages, keyed by package id and read
        /// only by MigrateOnUpgrade.
        /// </summary>
        private readonly Dictionary<string, RelatedPackage> RelatedPackages = new Dictionary<string, RelatedPackage>();
        
        private Engine Engine => App.Current.Engine;

        internal InstallModel()
        {
            ProtocolTypes.Add("NamedPipes", Resource.ProtocolType_NamedPipes);
            ProtocolTypes.Add("TCP/IP", Resource.ProtocolType_TcpIp);
            ProtocolTypes.Add("LocalInterprocessCommunication", Resource.ProtocolType_LocalInterprocessCommunication);
        }

        internal string[] GetPackages()
        {
            return Packages.Keys.ToArray();
        }

        private Package MainPackage => Packages["LicenseServer"];

        internal Package WibuPackage => Packages["CodeMeterRuntime"];

        public static bool IsWibuPackage(string packageId)
        {
            return packageId.Equals("CodeMeterRuntime");
        }

        #region Lic state
        internal bool IsProductInstalled => MainPackage.PackageState == PackageState.Present;
        #endregion

        #region Add methods
        internal void AddPackage(string package)
        {
            // Dictionary.Add throws ArgumentException on a repeated id; each new package starts as
            // Unknown until AddPackageState sets its state.
            Packages.Add(package, new Package { PackageState = PackageState.Unknown });
        }

        internal void AddFeature(string package, string feature, FeatureState state)
        {
            Packages[package].AddFeature(feature, state);
        }

        internal void AddPackageState(string package, PackageState state)
        {
            Packages[package].PackageState = state;
        }

        internal void AddPackageFeatureState(string package, string feature, FeatureState state)
        {
            Packages[package].AddFeature(feature, state);
        }

        internal void AddRelatedPackage(string package, RelatedOperation operation)
        {
            RelatedPackages.Add(package, new RelatedPackage(operation));
        }

        internal void AddRelatedFeature(string package, string feature, FeatureState state)
        {
            RelatedPackages[package].AddFeature(feature, state);
        }

        #endregion

        #region Migration
        /// <summary>
        /// Only related packages whose operation is MajorUpgrade are handled. The CodeMeterRuntime
        /// package is marked for local install, LicenseServer takes over the related package's
        /// feature states, and any other id is ignored.
        /// </summary>
        internal void MigrateOnUpgrade()
        {
            foreach (KeyValuePair<string, RelatedPackage> pair in RelatedPackages)
            {
                var packageId = pair.Key;
                if (pair.Value.RelatedOperation != RelatedOperation.MajorUpgrade)
                {
                    continue;
                }

                //only for upgrade
                var packageToInstall = Packages[packageId];

                if (packageToInstall != null)
                {
                    if (IsWibuPackage(packageId))
                    {
                        this.Log(LogLevel.Verbose, $"Migrating package state. Package '{packageId}' is marked as {PackageState.Present}.");
                        packageToInstall.SetLocal(true);
                    }
                    else if (packageId.Equals("LicenseServer"))
                    {
                        this.Log(LogLevel.Verbose, $"Migrating features for package '{packageId}'...");
                        MigrateFeatures(packageToInstall, pair.Value);
                    }
                }
            }
        }
        /// <summary>
        /// Only features the new package already defines are taken over. If the related package had
        /// A and B but the new one defines only A, just A's stored state is passed to AddFeature.
        /// </summary>
        private void MigrateFeatures(Package packageToInstall, RelatedPackage existingPackage)
        {
            foreach (var pair in existingPackage.Features)
            {
                var feature = pair.Key;
                if (packageToInstall.Features.ContainsKey(feature))
                {
                    var storedState = existingPackage.Features[feature];

                    packageToInstall.AddFeature(feature, storedState);
                    this.Log(LogLevel.Verbose, $"Migrating feature state. Feature '{feature}' is marked as '{storedState}'.");
                }
            }
        }
        #endregion

        #region SetMethods
        internal RelatedOperation GetPackageUpdateOperation(string packageId)
        {
            return Packages[packageId].Operation;
        }

        internal void SetPackageUpdateOperation(string packageId, RelatedOperation operation)
        {
            Packages[packageId].Operation = operation;
        }

        /// <summary>
        /// Fills Location only when it is empty, so a value restored by RestoreFromRegistry or
        /// entered earlier is kept. The default is the ProgramFiles folder combined with TORLATIX
        /// SDK\12\License Server FCSDK.
        /// </summary>
        internal void SetDefaults(bool wasModulesUsed)
        {
            if (String.IsNullOrEmpty(Location))
            {
                Location = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                                           "TORLATIX SDK", "12", "License Server FCSDK");
            }

            if (!wasModulesUsed)
            {
                WibuDrivers = false;
            }
        }

        internal void UpdatePackagesFromModel(bool isUninstall)
        {
            MainPackage.SetLocal(!isUninstall);
        }

        internal void UpdateEngineVariables()
        {
            Engine.StringVariables["INSTALLDIR"] = Location;
            // LICENSEDATADIR is written only for a custom directory; otherwise the engine keeps
            // whatever value it already had.
            if (UseCustomLicenseDir)
            {
                Engine.StringVariables["LICENSEDATADIR"] = LicenseDataDir;
            }
            Engine.StringVariables["PROTOCOL"] = ProtocolType;
            Engine.StringVariables["WIBUDR"] = (WibuDrivers == true) ? "Yes" : "No";

        }

        internal FeatureState GetFeatureState(string packageId, string feature)
        {
            // Any feature that is not local maps to Absent, so states such as Source or Advertise
            // never come back from here.
            return Packages[packageId].IsLocal(feature) ? FeatureState.Local : FeatureState.Absent;
        }

        #endregion

        #region Check methods

        internal bool IsConfigurablePackage(string packageId)
        {
            return packageId == "LicenseServer";
        }

        internal bool IsTorlatixPackage(string packageId)
        {
            return packageId == "LicenseServer";
        }

        internal bool IsPackageInstalled(string packageId)
        {
            return Packages[packageId].PackageState == PackageState.Present;
        }

        internal bool IsPackageRequested(string packageId)
        {
            var package = Packages[packageId];

            return package.RequestFlag;
            
        }
        internal bool IsPackageToBeInstalled(string packageId)
        {
            var package = Packages[packageId];

            // A package that is requested but already Present returns false; only absent,
            // requested packages count.
            return package.PackageState == PackageState.Absent && package.RequestFlag;
        }
        #endregion

        internal bool IsNetFxRedistInstalled => Packages["NetFx461Redist"].IsLocal();

        internal void RestoreFromRegistry()
        {
            try
            {
                // Any exception while reading the variable is swallowed, which leaves Location
                // unchanged for SetDefaults to fill.
                Location = Engine.StringVariables["RegSearchInstallLocation"];
            }
            catch { }
        }

        internal void PrepareComboBox(ComboBox combo)
        {
            combo.Items.Clear();

            foreach (var protocol in ProtocolTypes)
            {
                combo.Items.Add(new ComboBoxItem { Content = protocol.Value, Tag = protocol.Key });
            }

            // Keys are unique, so at most one item matches ProtocolType; if none does, the combo
            // box is left without a selection.
            var selected = combo.Items.Cast<ComboBoxItem>().SingleOrDefault(x => (string)x.Tag == ProtocolType);

            if (selected != null)
            {
                combo.SelectedItem = selected;
            }
        }

        /// <summary>
        /// Operation and feature states for one related package. AddFeature uses Dictionary.Add, so
        /// reporting the same feature twice throws.
        /// </summary>
        private class RelatedPackage
        {
            internal RelatedOperation RelatedOperation { get; set; }
            internal readonly Dictionary<string, FeatureState> Features = new Dictionary<string, FeatureState>();
            
            internal RelatedPackage(RelatedOperation operation)
            {
                RelatedOperation = operation;
            }

            internal void AddFeature(string feature, FeatureState state)
            {
                Features.Add(feature, state);
            }
        }
    }
}
