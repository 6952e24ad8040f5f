/*
 * Tests the invoice settings reader on small XML documents built in code, plus one run of the
 * example program over the shipped settings file. Load wraps a fragment in the namespaced root
 * element, and Taxes nests tax entries under country DE, so each test states only the part it
 * checks. The parts checked are the date ranges of tax rates, the IsNegative attribute, status
 * reasons and the custom-reason default, and names holding quote characters.
 */
using System;
using System.Text;
using Torlatix.InvoiceSettingsSupport;
using Xunit;

namespace Samples.Tests
{
    public class InvoiceSettingsTests
    {
        static InvoiceSettings Load(string body)
        {
            // The fragment is passed as UTF-8 bytes, the form the InvoiceSettings constructor
            // takes here, and every test shares the same v1 namespace on the root.
            return new InvoiceSettings(Encoding.UTF8.GetBytes(
                "<InvoiceSettings xmlns='http://www.torlatix.com/InvoiceSettings/v1'>" + body + "</InvoiceSettings>"));
        }

        static InvoiceSettings Taxes(string taxes)
        {
            return Load("<Countries><Country Alpha2='DE'><Amount><Taxes>" + taxes + "</Taxes></Amount></Country></Countries>");
        }

        [Fact]
        public void ExamplePrintsTheAnswersForTheShippedSettings()
        {
            // The arguments are the settings file, a country code and a date; the expected lines
            // show the DE rates 16 and 5 on that date, and the reasons and custom-reason flags of
            // two statuses.
            string output = Sample.Run("InvoiceSettingsExample", "InvoiceSettings.xml DE 2020-12-31");
            Assert.Contains("Tax rates for DE on 2020-12-31: 16, 5", output);
            Assert.Contains("Is 16% appropriate: True", output);
            Assert.Contains("Reasons for Rejected: Duplicate invoice; Unknown vendor", output);
            Assert.Contains("Custom reason allowed for Rejected: False", output);
            Assert.Contains("Custom reason allowed for OnHold: True", output);
        }

        [Fact]
        public void TaxRatesApplyFromTheStartDayThroughTheWholeEndDay()
        {
            var settings = Taxes("<Tax><Percentage>16</Percentage><Percentage>5</Percentage>"
                + "<StartDate>2020-07-01</StartDate><EndDate>2020-12-31</EndDate></Tax>");
            // The range is inclusive on both ends by whole day: 23:59 on 30 June is still outside,
            // 1 July at midnight and 23:59 on 31 December are inside, and 1 January 2021 is
            // outside again. FormatTaxRates joins the rates with ", ", and a country with no entry
            // gives an empty array.
            Assert.Empty(settings.GetTaxRatesForCountry("DE", new DateTime(2020, 6, 30, 23, 59, 0)));
            Assert.Equal("16, 5", InvoiceSettings.FormatTaxRates(settings.GetTaxRatesForCountry("DE", new DateTime(2020, 7, 1))));
            Assert.Equal(new[] { 16.0, 5.0 }, settings.GetTaxRatesForCountry("DE", new DateTime(2020, 12, 31, 23, 59, 0)));
            Assert.Empty(settings.GetTaxRatesForCountry("DE", new DateTime(2021, 1, 1)));
            Assert.Empty(settings.GetTaxRatesForCountry("FR", new DateTime(2020, 8, 1)));
        }

        [Fact]
        public void IsNegativeAddsTheNegatedRateWhateverItsValue()
        {
            // IsNegative='false' still adds -7.5 after 7.5, so the attribute's presence counts,
            // not its value. IsTaxRateAppropriate then needs an exact match in the list: 7.6
            // misses, and an empty list accepts nothing, not even 0.
            var settings = Taxes("<Tax IsNegative='false'><Percentage>7.5</Percentage></Tax>");
            double[] rates = settings.GetTaxRatesForCountry("DE", DateTime.Today);
            Assert.Equal("7.5, -7.5", InvoiceSettings.FormatTaxRates(rates));
            Assert.True(settings.IsTaxRateAppropriate(-7.5, rates));
            Assert.False(settings.IsTaxRateAppropriate(7.6, rates));
            Assert.False(settings.IsTaxRateAppropriate(0, new double[0]));
        }

        [Fact]
        public void StatusReasonsAndCustomReasonDefault()
        {
            // "FALSE" in capitals reads as false, while the value "1" and a status with no entry
            // at all both give true.
            var settings = Load("<DocumentStatus><StatusValues>"
                + "<StatusValue Name='Rejected'><IsCustomReasonAllowed>FALSE</IsCustomReasonAllowed></StatusValue>"
                + "<StatusValue Name='Odd'><IsCustomReasonAllowed>1</IsCustomReasonAllowed></StatusValue>"
                + "</StatusValues><StatusReasons>"
                + "<StatusReason><StatusValue Name='Rejected'/><Description>Duplicate</Description></StatusReason>"
                + "</StatusReasons></DocumentStatus>");
            Assert.Equal(new[] { "Duplicate" }, settings.GetReasonsForStatus("Rejected"));
            Assert.False(settings.IsCustomReasonAllowed("Rejected"));
            Assert.True(settings.IsCustomReasonAllowed("Odd"));
            Assert.True(settings.IsCustomReasonAllowed("Missing"));
        }

        [Fact]
        public void ValueWithBothQuoteKindsIsLookedUpLiterally()
        {
            string name = "a'b\"c";
            // The XML entities decode to a'b"c, which holds both quote kinds, and its reason is
            // still found; the second name, shaped like a query condition, matches no status, so
            // both names are compared as literal text.
            var settings = Load("<DocumentStatus><StatusReasons><StatusReason><StatusValue Name='a&apos;b&quot;c'/>"
                + "<Description>Both quotes</Description></StatusReason></StatusReasons></DocumentStatus>");
            Assert.Equal(new[] { "Both quotes" }, settings.GetReasonsForStatus(name));
            Assert.Empty(settings.GetReasonsForStatus("a' or '1'='1"));
        }
    }
}
