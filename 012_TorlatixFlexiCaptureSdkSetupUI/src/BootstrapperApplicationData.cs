/*
 * Reads bundle, package, payload and feature properties from a bootstrapper application data XML
 * document. It runs XPath queries under a registered namespace prefix and returns attribute
 * values. Each public getter goes through one of four private lookups, which select a single
 * element by its Package, Payload or Feature attribute and read one attribute from it. Several
 * getters catch every exception and return a fallback (the package id, 0 or an empty string), so a
 * missing element or attribute does not reach the caller. The others let the exception propagate.
 * The document and namespace manager are set once in the constructor and only read afterwards.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Xml;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    public class BootstrapperApplicationData
    {
        private readonly XmlDocument _Document;

        /// <summary>
        /// Maps the "bad" prefix used in every query below to the bootstrapper data namespace;
        /// without this mapping the prefixed element names could not be resolved.
        /// </summary>
        private readonly XmlNamespaceManager _Manager;

        public BootstrapperApplicationData(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            _Document = document;
            _Manager = new XmlNamespaceManager(_Document.NameTable);
            // The prefix must be registered here, before any getter runs, because every select in
            // this class names its elements as bad:Something.
            _Manager.AddNamespace(@"bad", @"http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData");
        }

        private string GetBundleProperty(string property)
        {
            // Only the first WixBundleProperties element under the root is read. If it or the
            // attribute is absent, a null is dereferenced and the exception reaches callers of the
            // two bundle getters.
            var node = _Document.DocumentElement.SelectSingleNode(@"bad:WixBundleProperties", _Manager);

            return node.Attributes[property].Value;
        }

        public string GetBundleDisplayName() => GetBundleProperty("DisplayName");

        public string GetBundleId() => GetBundleProperty("Id");

        private string GetPackageProperty(string package, string property)
        {
            // The package id becomes a quoted literal in the predicate, so the first element whose
            // Package attribute equals it is selected.
            var node =
                _Document.DocumentElement.SelectSingleNode(
                    @"bad:WixPackageProperties[@Package='" + package + "']", _Manager);

            return node.Attributes[property].Value;
        }

        public string GetPackageDisplayName(string package)
        {
            try
            {
                return GetPackageProperty(package, "DisplayName");
            }
            catch (Exception)
            {
                // Falls back to the raw package id so the caller still has a label to show.
                return package;
            }
        }

        public long GetPackageInstalledSize(string package)
        {
            try
            {
                // Parsed as int and widened to long; a missing element or attribute, or text that
                // is not a number, yields 0.
                return int.Parse(GetPackageProperty(package, "InstalledSize"));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public long GetPackageCachedSize(string package)
        {
            try
            {
                return int.Parse(GetPackageProperty(package, "PackageSize"));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public bool IsPackageCached(string package)
        {
            // This call is not wrapped, so a missing package or Cache attribute throws. Any value
            // other than "no" (case-insensitive), such as "yes", counts as cached.
            var value = GetPackageProperty(package, "Cache");
            return !value.Equals("no", StringComparison.InvariantCultureIgnoreCase);
        }

        public string GetPackageVersion(string package)
        {
            try
            {
                return GetPackageProperty(package, "Version");
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public string GetPackageProductCode(string package)
        {
            try
            {
                return GetPackageProperty(package, "ProductCode");
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Only "yes", compared case-insensitively, gives true; a missing package or attribute
        /// throws.
        /// </summary>
        public bool IsCompressed(string package) => GetPackageProperty(package, "Compressed").Equals("yes",
            StringComparison.InvariantCultureIgnoreCase);

        private string GetPayloadProperty(string payload, string property)
        {
            var node =
                _Document.DocumentElement.SelectSingleNode(
                    @"bad:WixPayloadProperties[@Payload='" + payload + "']", _Manager);

            return node.Attributes[property].Value;
        }

        public string GetPayloadLocalPath(string payload) => GetPayloadProperty(payload, "Name");

        private string GetFeatureProperty(string feature, string package, string property)
        {
            var node = _Document.DocumentElement.SelectSingleNode(
                @"bad:WixPackageFeatureInfo[@Feature='" + feature + "'][@Package='" + package + "']",
                _Manager);

            return node.Attributes[property].Value;
        }

        public int GetFeatureSize(string feature, string package)
        {
            var size = GetFeatureProperty(feature, package, "Size");

            int featureSize;

            // TryParse turns non-numeric text into 0, but a missing feature element still throws
            // inside GetFeatureProperty.
            return int.TryParse(size, out featureSize) ? featureSize : 0;
        }

        public string GetFeatureDirectory(string feature, string package)
        {
            var directory = GetFeatureProperty(feature, package, "Directory");

            // Walks up the Parent chain until it finds a non-empty Directory. Example: if C and
            // its parent B have empty Directory values and B's parent A has "INSTALLDIR", then
            // asking for C returns "INSTALLDIR".
            while (string.IsNullOrEmpty(directory))
            {
                var parentFeature = GetFeatureProperty(feature, package, "Parent");

                if (string.IsNullOrEmpty(parentFeature))
                {
                    // The top of the chain was reached without finding a directory, so the empty
                    // value is returned.
                    return directory;
                }
                directory = GetFeatureProperty(parentFeature, package, "Directory");
                // Advancing here makes the next pass read this ancestor's Parent rather than the
                // original feature's.
                feature = parentFeature;
            }
            return directory;
        }

        public bool HasFeatures(string package)
        {
            var node = _Document.DocumentElement.SelectSingleNode(
                @"bad:WixPackageFeatureInfo[@Package='" + package + "']",
                _Manager);

            return node != null;
        }

        public string[] SelectFeatures(string package)
        {
            var nodes = _Document.DocumentElement.SelectNodes(
                @"bad:WixPackageFeatureInfo[@Package='" + package + "']",
                _Manager);

            // Feature names come back in document order. No matching rows gives an empty array,
            // and a row without a Feature attribute throws.
            var features =
                nodes.Cast<XmlNode>().Select(n => n.Attributes["Feature"].Value).ToArray();

            return features;
        }

        public string GetFeatureParent(string feature, string package) => GetFeatureProperty(
            feature, package, "Parent");
    }
}
