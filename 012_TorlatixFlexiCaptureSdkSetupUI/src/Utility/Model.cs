/*
 * Tracks the bundle's packages and the related (older or compatible) packages detected for it, and
 * reads string values from the Windows registry. PackageModel keeps one Package per ID, and that
 * ID must be registered through Add before other calls use it. It answers whether a package is
 * requested, already local or due to be executed. MigrateOnUpgrade carries state over from
 * major-upgrade related packages. RegistryHelper walks a backslash-separated path from a named
 * hive in a 32- or 64-bit view and returns an empty string when a key or value is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Windows.Threading;
using Torlatix.FlexiCaptureSdk.Setup.UI.Utility.Runtime;
using Torlatix.FlexiCaptureSdk.Setup.UI.Utility;

namespace Torlatix.FlexiCaptureSdk.Setup.UI.Utility
{
    class PackageModel
    {
        readonly Dictionary<string, Package> Packages = null;

        // Outdated or compatible packages (including previous major/minor versions)
        readonly Dictionary<string, RelatedPackage> RelatedPackages = new Dictionary<string, RelatedPackage>();
        
        internal PackageModel()
        {
            Packages = new Dictionary<string, Package>();
        }

        /// <summary>
        /// Throws KeyNotFoundException for an ID that was never added.
        /// </summary>
        public Package this[string package]
        {
            get { return Packages[package]; }
        }

        /// <summary>
        /// Each ID may be added once; a duplicate makes Dictionary.Add throw ArgumentException. New
        /// packages start as PackageState.Unknown.
        /// </summary>
        internal Package Add(string packageId)
        {
            var pkg = new Package(packageId, PackageState.Unknown);
            Packages.Add(packageId, pkg);
            return pkg;
        }

        public void AddFeature(string package, string feature, FeatureState state)
        {
            Packages[package].AddFeature(feature, state);
        }

        internal string[] GetIdList() => Packages.Keys.ToArray();

        internal void SetState(string package, PackageState state)
        {
            Packages[package].State = state;
        }

        /// <summary>
        /// Unlike the one-argument overload, this throws for an unknown package ID.
        /// </summary>
        internal bool IsRequested(string packageId, string featureId)
        {
            return Packages[packageId].IsRequested(featureId);
        }

        /// <summary>
        /// Returns false for an unknown ID instead of throwing.
        /// </summary>
        internal bool IsRequested(string packageId)
        {
            return Packages.ContainsKey(packageId) && (Packages[packageId].RequestFlag);
        }

        /// <summary>
        /// An unknown ID is caught and treated as not local.
        /// </summary>
        internal bool IsLocal(string packageId)
        {
            try
            {
                return Packages[packageId].IsLocal();
            }
            catch(KeyNotFoundException)
            {
                return false;
            }
        }
        
        /// <summary>
        /// A requested package that is not local always runs. A requested package that is already
        /// local runs only when Model.InstallAction is Repair. An unrequested package never runs.
        /// </summary>
        internal bool IsExecuteInstall(string packageId)
        {
            return (!this.IsLocal(packageId) || Model.InstallAction == LaunchAction.Repair) && this.IsRequested(packageId);
        }

        internal static bool IsTorlatixPackage(string packageId)
        {
            return packageId == Constants.Packages.Main ||
                   packageId == Constants.Packages.LicenseServer ||
                   packageId == Constants.Packages.AooFcSdkPackage;
        }

        /// <summary>
        /// The configurable packages are exactly the Torlatix packages.
        /// </summary>
        internal static bool IsConfigurablePackage(string packageId)
        {
            return IsTorlatixPackage(packageId);
        }

        /// <summary>
        /// Related IDs are unique, so adding one twice throws. AddRelatedFeature needs the ID to
        /// have been added here first.
        /// </summary>
        internal void AddRelatedPackage(string package, RelatedOperation operation)
        {
            RelatedPackages.Add(package, new RelatedPackage(operation));
        }

        internal void AddRelatedFeature(string package, string feature, FeatureState state)
        {
            RelatedPackages[package].AddFeature(feature, state);
        }

        /// <summary>
        /// Only major-upgrade related packages are considered. Of those, only the Wibu drivers
        /// package (marked local) and the main package (features copied from the related entry)
        /// change. Every related ID handled here must also exist in Packages, or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        internal void MigrateOnUpgrade()
        {
            foreach (var kvp in RelatedPackages)
            {
                var pkgName = kvp.Key;
                var related = kvp.Value;
                if (related.RelatedOperation == RelatedOperation.MajorUpgrade)
                {
                    var pkg = this.Packages[pkgName];
                    if(pkg != null)
                    {
                        if (pkgName.Equals(Constants.Packages.WibuDrivers))
                        {
                            this.Log(LogLevel.Verbose, string.Format("Migrating package state. Package '{0}' is marked as {1}.", pkgName, PackageState.Present));
                            // Marking it local makes IsExecuteInstall skip it unless the action is
                            // Repair.
                            pkg.SetLocal(true);
                        }
                        else
                        if(pkgName.Equals(Constants.Packages.Main))
                        {
                            this.Log(LogLevel.Verbose, "Migrating features for package '" + pkgName + "'...");
                            pkg.MigrateFeatures(kvp.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The ID must already have been added, or the lookup throws.
        /// </summary>
        internal void SetUpdateOperation(string packageId, RelatedOperation operation)
        {
            Packages[packageId].Operation = operation;
        }
    }

    class RegistryHelper
    {
      
        /// <summary>
        /// Matching is case-insensitive through upper-casing, so "hklm" works. Any name outside the
        /// four accepted forms throws ArgumentOutOfRangeException.
        /// </summary>
        private static Microsoft.Win32.RegistryHive GetRegistryHive(string name)
        {
            var hive = name.ToUpper();

            if(hive.Equals("HKLM"))
            {
                return Microsoft.Win32.RegistryHive.LocalMachine;
            }

            if (hive.Equals("HKEY_LOCAL_MACHINE"))
            {
                return Microsoft.Win32.RegistryHive.LocalMachine;
            }

            if (hive.Equals("HKCU"))
            {
                return Microsoft.Win32.RegistryHive.CurrentUser;
            }

            if (hive.Equals("HKEY_CURRENT_USER"))
            {
                return Microsoft.Win32.RegistryHive.CurrentUser;
            }

            throw new System.ArgumentOutOfRangeException("Can't find HIVE with name='"+name+"'");
        }

        /// <summary>
        /// For example, "HKLM\SOFTWARE\Foo" splits into HKLM, SOFTWARE and Foo. The LocalMachine
        /// base key is opened in regView, then each later segment is opened in turn. A missing
        /// subkey or value yields an empty string. The value is cast to string, so a non-string
        /// value such as a DWORD throws InvalidCastException.
        /// </summary>
        private static string GetRegistryValueForPlatform(string regKeyPath, string regValue, Microsoft.Win32.RegistryView regView)
        {
            var splitted =  regKeyPath.Split('\\');
            var hive = GetRegistryHive(splitted[0]);
            var root = Microsoft.Win32.RegistryKey.OpenBaseKey(hive, regView);
            foreach( var q in splitted.Skip(1))
            {
                root = root.OpenSubKey(q);
                if(root == null)
                {
                    return "";
                }
            }

            var  ret  = (string)root.GetValue(regValue);
            if (ret == null)
            {
                return "";
            }
            return ret;
        }

        /// <summary>
        /// An empty result cannot be told apart from an absent value, so the fallback cases try the
        /// other view whenever the first result is empty. FirstX86 tries the 64-bit view only on a
        /// 64-bit OS, and FirstX64 skips it on a 32-bit OS. An enum value outside the four cases
        /// returns empty.
        /// </summary>
        public static string GetRegistryValue(string regKeyPath, string regValue, RegistrySearchPolicy searchPolicy)
        {
            switch(searchPolicy)
            {
                case RegistrySearchPolicy.OnlyX86:
                    return GetRegistryValueForPlatform(regKeyPath, regValue, Microsoft.Win32.RegistryView.Registry32);

                case RegistrySearchPolicy.OnlyX64:
                    return GetRegistryValueForPlatform(regKeyPath, regValue, Microsoft.Win32.RegistryView.Registry64);

                case RegistrySearchPolicy.FirstX86:
                    var ret = GetRegistryValueForPlatform(regKeyPath, regValue, Microsoft.Win32.RegistryView.Registry32);
                    if(string.IsNullOrEmpty(ret) && Environment.Is64BitOperatingSystem)
                        ret = GetRegistryValueForPlatform(regKeyPath, regValue, Microsoft.Win32.RegistryView.Registry64);
                    return ret;

                case RegistrySearchPolicy.FirstX64:
                    var ret2 = "";
                    if (Environment.Is64BitOperatingSystem)
                        ret2 = GetRegistryValueForPlatform(regKeyPath, regValue, Microsoft.Win32.RegistryView.Registry64);
                    if (string.IsNullOrEmpty(ret2))
                        ret2 = GetRegistryValueForPlatform(regKeyPath, regValue, Microsoft.Win32.RegistryView.Registry32);
                    return ret2;


            }
            return "";
        }
    }
 }
