/*
 * Answers lookups against one invoice-settings XML document: tax rates that apply to a country on
 * a given date, the listed reasons for a document status, and whether a status allows a custom
 * reason. The constructor parses the bytes once and binds the XPath prefix, and every query method
 * then runs namespaced XPath over that shared document. Caller-supplied strings pass through
 * toXPathLiteral before being spliced into XPath. FormatTaxRates and IsTaxRateAppropriate work on
 * the arrays that GetTaxRatesForCountry returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Torlatix.InvoiceSettingsSupport {
    public class InvoiceSettings {
        private XmlDocument _xmlDocument;
        private XmlNamespaceManager _namespaceManager;
        private readonly string _namespace = "inv";
        /// <summary>
        /// Tolerance for comparing rates, so 19.0 and 19.000000001 count as equal.
        /// </summary>
        private readonly double _doubleEps = 0.00000001;
        private readonly string _dateFormat = "yyyy-MM-dd";

        public InvoiceSettings(byte[] xmlTextAsByteArray) {
            Stream stream = new MemoryStream(xmlTextAsByteArray);
            this._xmlDocument = new XmlDocument();
            _xmlDocument.Load(stream);
            this._namespaceManager = new XmlNamespaceManager(this._xmlDocument.NameTable);
            // Every query writes element names with this prefix, so this binding must exist before
            // any XPath call.
            this._namespaceManager.AddNamespace(_namespace, "http://www.torlatix.com/InvoiceSettings/v1");
        }

        public double[] GetTaxRatesForCountry(string countryCode, DateTime date) {
            var taxPercentageList = new List<double>();

            string xPath = string.Format(CultureInfo.InvariantCulture,
                                         "/{0}:InvoiceSettings/{0}:Countries/{0}:Country[@Alpha2={1}]/{0}:Amount/{0}:Taxes/{0}:Tax",
                                         _namespace, toXPathLiteral(countryCode));
            var taxesNodeList = this._xmlDocument.SelectNodes(xPath, _namespaceManager);
            foreach (XmlNode taxesNode in taxesNodeList) {
                // Only the attribute's presence is checked, so IsNegative="false" still counts as
                // negative.
                bool negative = (taxesNode.Attributes["IsNegative"] != null);
                foreach (XmlNode percentageNode in taxesNode.SelectNodes(string.Format("{0}:Percentage", _namespace), _namespaceManager)) {
                    double value = double.Parse(percentageNode.InnerText, CultureInfo.InvariantCulture);

                    // The dates belong to the Tax element rather than to the Percentage, so every
                    // percentage under one Tax shares the same period.
                    XmlElement startDateNode = taxesNode["StartDate"];
                    // A missing or empty StartDate leaves the period open at the start.
                    DateTime startDate = DateTime.MinValue;
                    if (startDateNode != null && startDateNode.InnerText.Length > 0) {
                        startDate = DateTime.ParseExact(startDateNode.InnerText, this._dateFormat, CultureInfo.InvariantCulture);
                    }

                    XmlElement endDateNode = taxesNode["EndDate"];
                    // A missing or empty EndDate leaves the period open at the end.
                    DateTime endDate = DateTime.MaxValue;
                    if (endDateNode != null && endDateNode.InnerText.Length > 0) {
                        endDate = DateTime.ParseExact(endDateNode.InnerText, this._dateFormat, CultureInfo.InvariantCulture);
                        //+1 day is needed because include last day in period
                        endDate = endDate.AddDays(1);
                    }

                    // The start is inclusive and the adjusted end exclusive.
                    if (date >= startDate && date < endDate) {
                        taxPercentageList.Add(value);
                        if (negative) {
                            // A negative tax yields both the rate and its negation, so 7 gives 7
                            // and -7.
                            taxPercentageList.Add(value * -1);
                        }
                    }
                }
            }
            return taxPercentageList.ToArray();
        }

        /// <summary>
        /// Returns true if any country rate lies within the tolerance of taxRate, and false for an
        /// empty array.
        /// </summary>
        public bool IsTaxRateAppropriate(double taxRate, double[] countryTaxRates) {
            foreach(double countryTaxRate in countryTaxRates) {
                if (Math.Abs(taxRate - countryTaxRate) < this._doubleEps) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Joins the rates with invariant-culture formatting, so {19, 7.5} becomes "19, 7.5" and an
        /// empty array gives "".
        /// </summary>
        public static string FormatTaxRates(double[] countryTaxRates) {
            string text = "";
            foreach (double taxRate in countryTaxRates) {
                if (text.Length > 0) {
                    text += ", ";
                }
                text += taxRate.ToString(CultureInfo.InvariantCulture);
            }

            return text;
        }

        public string[] GetReasonsForStatus(string statusName) {
            var reasonList = new List<string>();

            // This selects StatusReason elements that contain a StatusValue child with the given
            // Name, not elements under StatusValues.
            string xPath = string.Format(CultureInfo.InvariantCulture,
                                         "/{0}:InvoiceSettings/{0}:DocumentStatus/{0}:StatusReasons/{0}:StatusReason[{0}:StatusValue/@Name={1}]",
                                         _namespace, toXPathLiteral(statusName));
            var reasonNodes = this._xmlDocument.SelectNodes(xPath, _namespaceManager);
            foreach(XmlNode reasonNode in reasonNodes) {
                var descriptionNode = reasonNode["Description"];
                // Each matched reason needs a Description child, or this line throws.
                reasonList.Add(descriptionNode.InnerText);
            }
            return reasonList.ToArray();
        }

        public bool IsCustomReasonAllowed(string statusName) {
            string xPath = string.Format(CultureInfo.InvariantCulture,
                                         "/{0}:InvoiceSettings/{0}:DocumentStatus/{0}:StatusValues/{0}:StatusValue[@Name={1}]/{0}:IsCustomReasonAllowed",
                                         _namespace, toXPathLiteral(statusName));
            var isCustomReasonAllowedNode = this._xmlDocument.SelectSingleNode(xPath, _namespaceManager);
	        const bool defaultIsCustomReasonAllowed = true;
            if (isCustomReasonAllowedNode == null) {
                // Equals true by default
                return defaultIsCustomReasonAllowed;
            }
            
            // A node whose text does not parse as a boolean also falls back to true.
            return convertXmlStringToBool(isCustomReasonAllowedNode.InnerText, defaultIsCustomReasonAllowed);
        }

        private static bool convertXmlStringToBool(string text, bool defaultValue) {
            bool result;
            // TryParse ignores case and surrounding whitespace, so " TRUE " parses as true.
            if (Boolean.TryParse(text, out result)) {
                return result;
            }

            return defaultValue;
        }

        /// <summary>
        /// XPath 1.0 literals have no escape character, so a quote type that the value does not
        /// contain is used as the delimiter. A null value becomes ''.
        /// </summary>
        private static string toXPathLiteral(string value) {
            if (value == null) {
                value = "";
            }
            if (value.IndexOf('\'') < 0) {
                return "'" + value + "'";
            }
            if (value.IndexOf('"') < 0) {
                return "\"" + value + "\"";
            }
            // A value containing both quote types is split at each apostrophe, so a'b"c becomes
            // concat('a', "'", 'b"c').
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }
    }
}
