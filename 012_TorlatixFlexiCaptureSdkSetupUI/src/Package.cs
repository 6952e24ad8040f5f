/*
 * Tracks one bundle package for the setup UI: its detected state, whether it is requested, and a
 * dictionary of its features with their states and request flags. Feature states can be seeded
 * from a related package, or from an installed product found by product code. In the
 * installed-product case, a feature with no record of its own takes the state of the nearest
 * ancestor that has one. Feature queries treat unknown names as not local and not requested, while
 * SetFeature and AddFeature throw on missing or duplicate keys.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    internal class Package
    {
        // Info
        internal string Name { get; private set; }
        #region Constructor

        internal Package(string name, PackageState state = PackageState.Unknown)
        {
            Name = name;
            State = state;
        }

        #endregion

        #region Feature related manage

        public RelatedOperation Operation = RelatedOperation.None;
        public PackageState State;
        /// <summary>
        /// Set only through SetLocal; IsLocal() reads State, not this flag, so requesting a package
        /// does not make it report as present.
        /// </summary>
        public bool RequestFlag { get; private set; } // package need to install/uninstall
        // List of all features
        public readonly Dictionary<string, Feature> Features = new Dictionary<string, Feature>();

        /// <summary>
        /// True only for PackageState.Present; every other state, including the Unknown default,
        /// counts as not local.
        /// </summary>
        public bool IsLocal()
        {
            return State == PackageState.Present;
        }

        public void SetLocal(bool value)
        {
            RequestFlag = value;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the feature name is already present.
        /// </summary>
        public void AddFeature(string feature, FeatureState state)
        {
            Features.Add(feature, new Feature(state));
        }

        public void SetFeature(string feature, FeatureState state)
        {
            Features[feature].State = state;
        }

        /// <summary>
        /// Local and Source both count as installed; Advertised, Absent and Unknown do not, nor
        /// does a name missing from Features.
        /// </summary>
        public bool IsLocal(string feature)
        {
            return Features.ContainsKey(feature) &&
                (Features[feature].State == FeatureState.Local || Features[feature].State == FeatureState.Source);
        }

        public bool IsRequested(string feature)
        {
            return Features.ContainsKey(feature) && Features[feature].Request;
        }

        // Determine do we need to execute install\reinstall for this package
        public bool IsFeatureExecuteInstall(string feature)
        {
            // Local and need maintain
            var execute = !IsLocal(feature) || Model.InstallAction == LaunchAction.Repair;

            // Selected
            return execute && IsRequested(feature);
        }

        /// <summary>
        /// An unknown feature name shows a message box rather than throwing, and no entry is added.
        /// </summary>
        public void RequestLocal(string feature, bool value)
        {
            if (Features.ContainsKey(feature))
            {
                Features[feature].Request = value;
            }
            else
            {
                MessageBox.Show("Feature not found: " + feature);
            }
        }

        /// <summary>
        /// Copies states only for features present in both packages; extra features of the existing
        /// package are ignored, and features it lacks keep their current state.
        /// </summary>
        public void MigrateFeatures(RelatedPackage existingPackage)
        {
            foreach (var pair in existingPackage.Features)
            {
                var feature = pair.Key;
                if (Features.ContainsKey(feature))
                {
                    var state = existingPackage.Features[feature];
                    SetFeature(feature, state);
                    this.Log(LogLevel.Verbose,
                        $"Migrating feature state. Feature '{feature}' is marked as '{state}'.");
                }
            }
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Any failure while reading the installed product or applying its states, such as a
        /// repeated feature name, is rethrown as UserMessageException with the original kept as
        /// inner exception.
        /// </summary>
        internal void MigrateFeatures(string productCode)
        {
            try
            {
                var installedFeatures = DetectMsiPackageFeaturesState(productCode);
                MigrateFeatures(installedFeatures);
            }
            catch (System.Exception ex)
            {
                throw new UserMessageException("Cannot configure package for maintenance: " + ex.Message, ex);
            }
        }

        private static Dictionary<string, FeatureState> DetectMsiPackageFeaturesState(string productCode)
        {
            Log.Write(LogLevel.Verbose, "Detect features of related package " + productCode + ".");
            // Reads the installed product's features through Windows Installer; each name is added
            // once, so a repeated name throws.
            var installation = new Microsoft.Deployment.WindowsInstaller.ProductInstallation(productCode);
            var dict = new Dictionary<string, FeatureState>();
            foreach (var feature in installation.Features)
            {
                var state = InstallToFeatureState(feature.State);
                dict.Add(feature.FeatureName, state);

                Log.Write(LogLevel.Verbose,
                    $"Feature: {feature.FeatureName}, state: {state}.");
            }

            return dict;
        }

        /// <summary>
        /// The four installer states with a direct counterpart map one to one; any other value
        /// becomes FeatureState.Unknown.
        /// </summary>
        private static FeatureState InstallToFeatureState(Microsoft.Deployment.WindowsInstaller.InstallState state)
        {
            switch (state)
            {
                case Microsoft.Deployment.WindowsInstaller.InstallState.Local:
                    {
                        return FeatureState.Local;
                    }
                case Microsoft.Deployment.WindowsInstaller.InstallState.Advertised:
                    {
                        return FeatureState.Advertised;
                    }
                case Microsoft.Deployment.WindowsInstaller.InstallState.Absent:
                    {
                        return FeatureState.Absent;
                    }
                case Microsoft.Deployment.WindowsInstaller.InstallState.Source:
                    {
                        return FeatureState.Source;
                    }
                default:
                    {
                        return FeatureState.Unknown;
                    }
            }
        }

        /// <summary>
        /// For each package feature, walks up the parent chain until some name has an installed
        /// state. Example: if Child is absent from installedFeatures but its parent Root is
        /// recorded as Local, Child becomes Local. When the chain ends in a null or empty name with
        /// no match, the feature keeps its previous state.
        /// </summary>
        private void MigrateFeatures(Dictionary<string, FeatureState> installedFeatures)
        {
            Log.Write(LogLevel.Verbose, "Migrate feature state for package: " + Name + ".");

            // Apply features state
            foreach (var packageFeature in Features)
            {
                var name = packageFeature.Key;
                var feature = packageFeature.Value;
                while (!string.IsNullOrEmpty(name))
                {
                    var state = TryGetFeatureState(installedFeatures, name);
                    if (state != null)
                    {
                        feature.State = state.Value;
                        Log.Write(LogLevel.Verbose,
                            $"Migrate feature: {packageFeature.Key}, state: {state}.");
                        break;
                    }

                    // Get parent feature
                    name = App.Current.BootstrapperApplicationData.GetFeatureParent(name, Name);
                }
            }
        }

        /// <summary>
        /// Returns null rather than default(FeatureState) when the name is absent, so a missing
        /// entry is not mistaken for a real state.
        /// </summary>
        private FeatureState? TryGetFeatureState(Dictionary<string, FeatureState> features, string name)
        {
            FeatureState state;
            return features.TryGetValue(name, out state)
                ? state
                : default(FeatureState?);
        }

        #endregion
    }
}
