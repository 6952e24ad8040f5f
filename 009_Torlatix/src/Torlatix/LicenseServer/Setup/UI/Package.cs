/*
 * Tracks one package's detected state, a requested-install flag and a map from feature names to
 * feature states. AddFeature inserts or overwrites an entry, so a feature must be added before
 * SetLocal(feature, value) can change it. For an unknown name that overload shows a message box
 * and changes nothing. IsLocal() reads PackageState, while SetLocal(bool) writes only RequestFlag,
 * so the two do not act on the same value.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.LicenseServer.Setup.UI
{
    class Package
    {
        public readonly Dictionary<string, FeatureState> Features = new Dictionary<string, FeatureState>();

        public bool RequestFlag { get; private set; }

        public PackageState PackageState;

        public RelatedOperation Operation;

        public void AddFeature(string feature, FeatureState state)
        {

            if (this.Features.ContainsKey(feature))
            {
                 this.Features[feature] = state;
            }
            else{
                this.Features.Add(feature, state);
            }
        }

        public bool IsLocal()
        {
            return PackageState == PackageState.Present;
        }

        public void SetLocal(bool value)
        {
            RequestFlag = value;
        }

        public bool IsLocal(string feature)
        {
            // Unknown feature names count as not local instead of throwing.
            return Features.ContainsKey(feature) && Features[feature] == FeatureState.Local;
        }

        public void SetLocal(string feature, bool value)
        {
            if (this.Features.ContainsKey(feature))
            {
                this.Features[feature] = value ? FeatureState.Local : FeatureState.Absent;
            }
            else
            {
                MessageBox.Show("Feature not found: " + feature);
            }
            
        }

    }
}
