using System;
using System.Xml;

namespace Torlatix.LicenseServer.Setup.UI
{
    /// <summary>
    ///     Provides access to data in the BootstrapperApplicationData.xml manifest.
    /// </summary>
    public class BootstrapperApplicationData
    {
        private readonly XmlDocument _Document;
        private readonly XmlNamespaceManager _Manager;

        /// <summary>
        ///     Initializes a new instance of the <see cref="BootstrapperApplicationData" /> class.
        /// </summary>
        /// <param name="document">The BAD document</param>
        public BootstrapperApplicationData(XmlDocument document)
        {
            // Fails here rather than later with a less clear NullReferenceException when a
            // property is read.
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            _Document = document;
            _Manager = new XmlNamespaceManager(_Document.NameTable);
            // Manifest elements are in this namespace, so every XPath query must use the "bad"
            // prefix through this manager.
            _Manager.AddNamespace("bad", "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData");
        }

        /// <summary>
        ///     Reads a bundle property from the BAD document
        /// </summary>
        /// <param name="property">The name of the property to retrieve</param>
        /// <returns>The property value</returns>
        private string GetBundleProperty(string property)
        {
            var bundleProperties = _Document.DocumentElement.SelectSingleNode("bad:WixBundleProperties", _Manager);

            // Throws NullReferenceException if the element or the attribute is missing. No default
            // is supplied here.
            return bundleProperties.Attributes[property].Value;
        }

        /// <summary>
        ///     Gets the bundle's display name.
        /// </summary>
        /// <returns>The bundle's display name.</returns>
        public string GetBundleDisplayName()
        {
            return GetBundleProperty("DisplayName");
        }

        /// <summary>
        ///     Gets the bundle's unique id.
        /// </summary>
        /// <returns>The Bundle unique ID for this installation.</returns>
        public string GetBundleId()
        {
            return GetBundleProperty("Id");
        }

        /// <summary>
        ///     Reads a package property from the BAD document
        /// </summary>
        /// <param name="package">The Id of the package to read</param>
        /// <param name="property">The name of the property to retrieve</param>
        /// <returns>The property value</returns>
        private string GetPackageProperty(string package, string property)
        {
            // The id is placed inside quotes in the XPath, so an id containing a single quote
            // makes the query invalid and throws.
            var packageProperties = _Document.DocumentElement.SelectSingleNode("bad:WixPackageProperties[@Package='" + package + "']", _Manager);
            return packageProperties.Attributes[property].Value;
        }

        /// <summary>
        ///     Gets the package's "friendly" display name.
        /// </summary>
        /// <param name="package">The identifier of the package.</param>
        /// <returns>The package's display name.</returns>
        public string GetPackageDisplayName(string package)
        {
            try
            {
                return GetPackageProperty(package, "DisplayName");
            }
            catch (Exception)
            {
                // Any failure falls back to the raw package id, so callers always get text to
                // display.
                return package;
            }
        }

        /// <summary>
        ///     Gets the package's expected size on disk.
        /// </summary>
        /// <param name="package">The identifier of the package.</param>
        /// <returns>The package's expected installed size on disk.</returns>
        public int GetPackageInstalledSize(string package)
        {
            try
            {
                // A missing, non-numeric or out-of-range value gives 0 instead of an exception.
                // Values above Int32.MaxValue are reported as 0.
                return Int32.Parse(GetPackageProperty(package, "InstalledSize"));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        ///     Gets the package's version.
        /// </summary>
        /// <param name="package">The identifier of the package.</param>
        /// <returns>The package's version</returns>
        public string GetPackageVersion(string package)
        {
            try
            {
                return GetPackageProperty(package, "Version");
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        ///     Indicates whether or not the package is compressed.
        /// </summary>
        /// <param name="package">The identifier of the package.</param>
        /// <returns>True if package is compressed, false if not.</returns>
        public bool IsCompressed(string package)
        {
            // Unlike the other package getters this one has no fallback, so a missing package or
            // attribute throws. Only "yes" in any case counts as true.
            return GetPackageProperty(package, "Compressed").Equals("yes", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        ///     Reads a payload property from the BAD document
        /// </summary>
        /// <param name="payload">The Id of the payload to read</param>
        /// <param name="property">The name of the property to retrieve</param>
        /// <returns>The property value</returns>
        private string GetPayloadProperty(string payload, string property)
        {
            var payloadProperties = _Document.DocumentElement.SelectSingleNode("bad:WixPayloadProperties[@Payload='" + payload + "']", _Manager);
            return payloadProperties.Attributes[property].Value;
        }

        ///<summary>
        /// Gets the local path to the payload.
        ///</summary>
        ///<param name="payload">the identifier of the payload.</param>
        /// <returns>The path of the file.</returns>
        public string GetPayloadLocalPath(string payload)
        {
            return GetPayloadProperty(payload, "Name");
        }
    }
}
