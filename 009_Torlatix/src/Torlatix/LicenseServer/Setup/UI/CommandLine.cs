/*
 * Reads the bootstrapper's command-line arguments once, at construction, and copies recognised
 * NAME=value settings and /switch flags into the setup models. GeneralToModel sets extract mode
 * from the /extract switch. ToModel fills install settings only on a first install, keeps each
 * model value when its argument is absent, and reports whether a recognised WIBUDR value was
 * given. Names match without regard to case, the first argument with a matching prefix decides,
 * and an unrecognised value for a restricted setting throws InvalidParameterException.
 */
using System;

namespace Torlatix.LicenseServer.Setup.UI
{
    /// <summary>
    ///     Helper class for parsing command line.
    /// </summary>
    public class CommandLine
    {
        private string[] arguments;
        /// <summary>
        /// Set by ExtractBoolValue when a boolean argument is present with a recognised value;
        /// ToModel resets it just before WIBUDR is read, so its return value reflects that argument
        /// alone.
        /// </summary>
        private bool wasModuleUsed;


        /// <summary>
        /// 	Constructor.
        /// 	It takes the command line arguments passed to the bootstrapper application
        /// </summary>
        public CommandLine()
        {
            arguments = App.Current.Command.GetCommandLineArgs();
        }

        public void GeneralToModel(Model model)
        {
            model.IsExtractMode = ExtractSwitch("extract");
        }

        internal bool ToModel(InstallModel model, bool firstInstall)
        {
            if (firstInstall)
            {
                // When no INSTALLDIR is given, the location keeps the model's current
                // value.
                model.Location = ExtractStringValue("INSTALLDIR", model.Location);
                model.LicenseDataDir = ExtractStringValue("LICENSEDATADIR", model.LicenseDataDir);
                // True when LICENSEDATADIR was given or the model already held a non-empty
                // directory.
                model.UseCustomLicenseDir = !String.IsNullOrEmpty(model.LicenseDataDir);

                // The value must match one of these three exactly, including case; e.g.
                // PROTOCOL=tcp/ip throws even though the name part matched without case.
                model.ProtocolType = ExtractStringValue("PROTOCOL", new[] { "NamedPipes", "TCP/IP", "LocalInterprocessCommunication" }, model.ProtocolType);

                wasModuleUsed = false;
                model.WibuDrivers = ExtractBoolValue("WIBUDR", model.WibuDrivers);
            }

            // When firstInstall is false nothing is read and the field's current value is returned
            // unchanged.
            return wasModuleUsed;
        }

        private string ExtractStringValue(string name, string defaultValue)
        {
            return ExtractStringValue(name, null, defaultValue);
        }

        /// <summary>
        /// Example: with INSTALLDIR=C:\Srv among the arguments, the prefix "INSTALLDIR=" matches
        /// and "C:\Srv" is returned. Only the first matching argument is examined; if its value is
        /// not in validValues the method throws rather than looking at later arguments.
        /// </summary>
        private string ExtractStringValue(string name, string[] validValues, string defaultValue)
        {
            var prefix = name + "=";
            for (int i = 0; i < arguments.Length; i++)
            {
                string result = defaultValue;
                if (arguments[i].StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase))
                {
                    result = arguments[i].Substring(prefix.Length);
                    if (validValues == null)
                    {
                        return result;
                    }

                    foreach (var s in validValues)
                    {
                        if (result.Equals(s))
                        {
                            return result;
                        }
                    }

                    throw new InvalidParameterException(name, result, string.Join(", ", validValues));
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Unlike the other readers, the prefix starts with a slash, and a value that does not
        /// parse as an int is skipped so a later argument can still match: /N=abc /N=5 yields 5.
        /// </summary>
        private int? ExtractIntValue(string name, int? defaultValue)
        {
            var prefix = "/" + name + "=";
            for (int i = 0; i < arguments.Length; i++)
            {
                if (arguments[i].StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase))
                {
                    int result = 0;
                    if (int.TryParse(arguments[i].Substring(prefix.Length), out result))
                        return result;
                }
            }

            return defaultValue;
        }

        private bool ExtractBoolValue(string name, bool defaultValue)
        {
            var prefix = name + "=";
            for (int i = 0; i < arguments.Length; i++)
            {
                if (arguments[i].StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase))
                {
                    bool result = defaultValue;
                    var value = arguments[i].Substring(prefix.Length);

                    // Boolean.TryParse accepts true and false in any case; after that yes/no in
                    // any case and 1/0 are tried, so WIBUDR=Yes gives true and WIBUDR=2 throws.
                    if (Boolean.TryParse(value, out result))
                    {
                        wasModuleUsed = true;
                        return result;
                    }

                    if (value.ToLower().Equals("yes") || value.Equals("1"))
                    {
                        wasModuleUsed = true;
                        return true;
                    }
                    else if (value.ToLower().Equals("no") || value.Equals("0"))
                    {
                        wasModuleUsed = true;
                        return false;
                    }
                    else
                    {
                        throw new InvalidParameterException(name, value, "Yes, No");
                    }
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Only an exact, case-insensitive match of the whole argument counts: /EXTRACT matches
        /// /extract, but /extract=1 does not.
        /// </summary>
        private bool ExtractSwitch(string name)
        {
            var value = "/" + name;

            foreach (var argument in arguments)
            {
                if (argument.Equals(value, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
