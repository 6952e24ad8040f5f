using System;
using System.Globalization;
using System.IO;

namespace Torlatix.InvoiceSettingsSupport.Example {
    // Loads an invoice-settings XML and prints what the library answers for it.
    // Usage: InvoiceSettingsExample [settings.xml] [country] [yyyy-MM-dd]
    class Program {
        static void Main(string[] args) {
            // The default file is looked for beside the executable, not in the current directory.
            string path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InvoiceSettings.xml");
            string country = args.Length > 1 ? args[1] : "DE";
            // ParseExact throws FormatException for any date not written as yyyy-MM-dd. A date
            // without a time compares as midnight.
            DateTime date = args.Length > 2 ? DateTime.ParseExact(args[2], "yyyy-MM-dd", CultureInfo.InvariantCulture) : DateTime.Today;

            var settings = new InvoiceSettings(File.ReadAllBytes(path));
            double[] rates = settings.GetTaxRatesForCountry(country, date);
            Console.WriteLine("Tax rates for {0} on {1:yyyy-MM-dd}: {2}", country, date, InvoiceSettings.FormatTaxRates(rates));
            // 19 and 16 are fixed sample rates. They test the answer against the rates found for
            // that date.
            Console.WriteLine("Is 19% appropriate: {0}", settings.IsTaxRateAppropriate(19, rates));
            Console.WriteLine("Is 16% appropriate: {0}", settings.IsTaxRateAppropriate(16, rates));
            foreach (string status in new[] { "Rejected", "OnHold" }) {
                Console.WriteLine("Reasons for {0}: {1}", status, string.Join("; ", settings.GetReasonsForStatus(status)));
                Console.WriteLine("Custom reason allowed for {0}: {1}", status, settings.IsCustomReasonAllowed(status));
            }
        }
    }
}
