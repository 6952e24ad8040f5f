/*
 * Holds what is known of a related installation: the operation planned against it and its
 * features' states, which Package.MigrateFeatures copies onto matching features. AddFeature throws
 * on duplicate names.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Collections.Generic;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    internal class RelatedPackage
    {
        public readonly Dictionary<string, FeatureState> Features = new Dictionary<string, FeatureState>();
        public RelatedOperation RelatedOperation = RelatedOperation.None;

        #region Constructor

        public RelatedPackage(RelatedOperation operation)
        {
            RelatedOperation = operation;
        }

        #endregion

        public void AddFeature(string feature, FeatureState state)
        {
            Features.Add(feature, state);
        }
    }
}
