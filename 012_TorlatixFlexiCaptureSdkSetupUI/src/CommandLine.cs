/*
 * Reads installer settings from the process command-line arguments and copies them into a Model or
 * InstallModel. Each mapping method pulls a fixed set of KEY=value pairs, or a /switch, through
 * the private Extract helpers. The helpers scan the stored argument array, match the key ignoring
 * case, and fall back to the value the model already holds when the key is absent. A bad value for
 * a key with a fixed list, or an unreadable boolean, throws ArgumentException. The wasModuleUsed
 * field is shared state: ExtractBoolValue sets it whenever it accepts a value, and ToModel clears
 * it before its last two reads and then returns it.
 */
using System;
using System.IO;
using System.Linq;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    public class CommandLine
    {
        /// <summary>
        /// Filled once by the constructor. Every Extract helper scans it from the start, so the
        /// first argument carrying a key wins over any later repeat.
        /// </summary>
        private string[] arguments;
        
        public CommandLine()
        {
            arguments = App.Current.Command.GetCommandLineArgs();
        }

        public void GeneralToModel(Model model)
        {
            // Only an exact "/extract" argument, in any case, counts; "/extract:x" or a bare
            // "extract" does not.
            model.IsExtractMode = ExtractSwitch("extract");
        }
        
        internal void RuntimeKeysToModel(InstallModel model)
        {
            model.IsRuntimeInstall = ExtractBoolValue("RUNTIME", false);
            model.IsRuntimeUninstallRequired = ExtractBoolValue("DEINSTALLRUNTIME", false);
            // IsRuntime is true when either key parses as true; for example, DEINSTALLRUNTIME=yes
            // on its own still marks a runtime setup.
            model.IsRuntime = model.IsRuntimeInstall || model.IsRuntimeUninstallRequired;
        }

        /// <summary>
        /// Unlike RuntimeKeysToModel, this treats the setup as runtime unconditionally and takes
        /// install versus uninstall from DEINSTALLRUNTIME alone; RUNTIME is not read.
        /// </summary>
        internal void RuntimeArgsToModel(InstallModel model)
        {
            model.Location = ExtractStringValue("INSTALLDIR", string.Empty);
            model.IsRuntimeUninstallRequired = ExtractBoolValue("DEINSTALLRUNTIME", false);
            model.IsRuntimeInstall = !model.IsRuntimeUninstallRequired;
            model.IsRuntime = true;
            model.LicenseSrv = ExtractBoolValue("LICENSESRV", model.LicenseSrv);
            model.ServerLocation = ExtractStringValue("SERVERNAME", model.ServerLocation);
            model.LicenseDataDir = ExtractStringValue("LICENSEDATADIR", model.LicenseDataDir);
            model.WibuDrivers = ExtractBoolValue("WIBUDR", model.WibuDrivers);
            model.ProtocolType = ExtractStringValue("PROTOCOL", new string[] { "NamedPipes", "TCP/IP", "LocalInterprocessCommunication" }, model.ProtocolType);
            // PDF defaults to on and OfficeConverters to off whatever Modules held before, so
            // leaving out both keys gives PDF only.
            model.Modules["PDF"] = ExtractBoolValue("PDF", true);
            model.Modules["OfficeConverters"] = ExtractBoolValue("OFFICECONVERTERS", false);
            model.RegisterComInRuntime = ExtractStringValue("REGISTERCOM", new string[] { "YES", "NO", "FORCE" }, model.RegisterComInRuntime);
            // YES or FORCE turns RegisterCOM on, while NO leaves it at its earlier value, since
            // nothing here sets it to false. The value is kept as typed, so "force" stays
            // lower-case.
            if (!model.RegisterComInRuntime.Equals("NO", StringComparison.InvariantCultureIgnoreCase)) 
            {
                model.RegisterCOM = true;
            }
        }
        
        internal void DeveloperArgsToModel(InstallModel model)
        {
            model.Location = ExtractStringValue("INSTALLDIR", string.Empty);
            // With no INSTALLDIR, the folder is built from ProgramW6432, or from the standard
            // Program Files folder on a 32-bit OS. For example, "C:\Program
            // Files" gives "C:\Program Files\TORLATIX SDK\12\FlexiCapture SDK".
            if ( string.IsNullOrEmpty(model.Location) )
            {
                string pathX64 = Environment.Is64BitOperatingSystem
                    ? Environment.GetEnvironmentVariable("ProgramW6432")
                    : Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                model.Location = Path.Combine(pathX64, "TORLATIX SDK", "12", "FlexiCapture SDK");
            }
            model.ServerLocation = ExtractStringValue("SERVERNAME", model.ServerLocation);
            // A given SERVERNAME switches the local license server off by default. For example,
            // SERVERNAME=host gives LicenseSrv false unless LICENSESRV=yes is also passed, while
            // an empty name keeps it on.
            model.LicenseSrv = string.IsNullOrEmpty(model.ServerLocation);
            model.LicenseSrv = ExtractBoolValue("LICENSESRV", model.LicenseSrv);
            model.LicenseDataDir = ExtractStringValue("LICENSEDATADIR", model.LicenseDataDir);
            model.ProtocolType = ExtractStringValue("PROTOCOL", new string[] { "NamedPipes", "TCP/IP", "LocalInterprocessCommunication" }, model.ProtocolType);
            model.WibuDrivers = ExtractBoolValue("WIBUDR", model.WibuDrivers);
            // MODULES defaults to "All". A list such as "PDF,OfficeConverters" is split on commas
            // and handed to ExtractModules, which throws on unknown names.
            model.ExtractModules(ExtractStringValue("MODULES", "All").Split(','));
            model.RegisterComInRuntime = ExtractStringValue("REGISTERCOM", new string[] { "YES", "NO", "FORCE" }, model.RegisterComInRuntime);
            if (!model.RegisterComInRuntime.Equals("NO", StringComparison.InvariantCultureIgnoreCase))
            {
                model.RegisterCOM = true;
            }
            // Only spaces are trimmed from the ends; tabs and other whitespace stay.
            model.CustomerProjectID = ExtractStringValue("CUSTOMERPROJECTID", model.CustomerProjectID).Trim(' ');
            model.GetActivationToken = ExtractBoolValue("GET_TOKEN", model.GetActivationToken);
            model.LicenseFilePath = ExtractStringValue("ACTIVATION_FILE", model.LicenseFilePath);
            model.LicenseFilePwd = ExtractStringValue("PASSWORD", model.LicenseFilePwd);
            // Resets the flag, so after this method it shows only whether WIBUDR or
            // OfficeConverters below carried a readable value.
            wasModuleUsed = false;
            model.WibuDrivers = ExtractBoolValue("WIBUDR", model.WibuDrivers);
            // Matches OFFICECONVERTERS in any case. When present, it overrides the
            // DigitalDocuments value that ExtractModules set from MODULES.
            model.DigitalDocuments = ExtractBoolValue("OfficeConverters", model.DigitalDocuments);
        }
        
        /// <summary>
        /// Returns true only when WIBUDR= or OfficeConverters= holds a readable boolean. The flag
        /// is cleared just before those two reads, so the earlier reads that set it do not affect
        /// the result.
        /// </summary>
        internal bool ToModel(InstallModel model, bool firstInstall)
        {
            // INSTALLDIR is kept in a local so that the default folder can be filled in later, and
            // only on a first install.
            string location = ExtractStringValue("INSTALLDIR", string.Empty);
            model.ServerLocation = ExtractStringValue("SERVERNAME", model.ServerLocation);
            model.ProtocolType = ExtractStringValue("PROTOCOL", new string[] { "NamedPipes", "TCP/IP", "LocalInterprocessCommunication" }, model.ProtocolType);
            model.IsRuntimeInstall = ExtractBoolValue("RUNTIME", false);
            model.IsRuntimeUninstallRequired = ExtractBoolValue("DEINSTALLRUNTIME", false);
            model.IsRuntime = model.IsRuntimeInstall || model.IsRuntimeUninstallRequired;
            model.LicenseSrv = string.IsNullOrEmpty(model.ServerLocation);
            model.LicenseSrv = ExtractBoolValue("LICENSESRV", model.LicenseSrv);
            // On a repeat install an absent INSTALLDIR leaves Location empty; the block below
            // replaces it only when firstInstall is true.
            model.Location = location;
            model.ExtractModules(ExtractStringValue("MODULES", "All").Split(','));
            model.RegisterComInRuntime = ExtractStringValue("REGISTERCOM", new string[] {"YES", "NO", "FORCE"}, model.RegisterComInRuntime);
            if (!model.RegisterComInRuntime.Equals("NO", StringComparison.InvariantCultureIgnoreCase))
            {
                model.RegisterCOM = true;
            }
            model.WibuDrivers = ExtractBoolValue("WIBUDR", model.WibuDrivers);
            model.LicenseDataDir = ExtractStringValue("LICENSEDATADIR", model.LicenseDataDir);
            model.CustomerProjectID = ExtractStringValue("CUSTOMERPROJECTID", model.CustomerProjectID).Trim(' ');
            model.GetActivationToken = ExtractBoolValue("GET_TOKEN", model.GetActivationToken);
            model.LicenseFilePath = ExtractStringValue("ACTIVATION_FILE", model.LicenseFilePath);
            model.LicenseFilePwd = ExtractStringValue("PASSWORD", model.LicenseFilePwd);
            if (firstInstall)
            {
                if (string.IsNullOrEmpty(location))
                {
                    // Same default as DeveloperArgsToModel: the 64-bit Program Files folder on a
                    // 64-bit OS, otherwise the standard Program Files folder, followed by TORLATIX
                    // SDK\12\FlexiCapture SDK.
                    string progFilesPath = Environment.Is64BitOperatingSystem
                        ? Environment.GetEnvironmentVariable("ProgramW6432")
                        : Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    location = Path.Combine(progFilesPath, "TORLATIX SDK", "12", "FlexiCapture SDK");
                }
                model.Location = location;
            }
            wasModuleUsed = false;
            model.WibuDrivers = ExtractBoolValue("WIBUDR", model.WibuDrivers);
            model.DigitalDocuments = ExtractBoolValue("OfficeConverters", model.DigitalDocuments);
            return wasModuleUsed;
        }

        private string ExtractStringValue(string name, string defaultValue)
        {
            return ExtractStringValue(name, null, defaultValue);
        }

        /// <summary>
        /// Only the first argument starting with NAME= in any case counts, and its text after '='
        /// is returned as typed. With validValues, that text must equal one of them ignoring case.
        /// PROTOCOL=tcp/ip returns "tcp/ip", while PROTOCOL=udp throws ArgumentException naming the
        /// key, the allowed values and the rejected value. Without validValues, a bare "NAME="
        /// returns an empty string rather than the default.
        /// </summary>
        private string ExtractStringValue(string name, string[] validValues, string defaultValue)
        {
            string prefix = name + "=";
            for (int i = 0; i < arguments.Length; i++)
            {
                string value = defaultValue;
                if (arguments[i].StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    value = arguments[i].Substring(prefix.Length);
                    if (validValues == null)
                    {
                        return value;
                    }
                    foreach (string validValue in validValues)
                    {
                        if (value.Equals(validValue, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return value;
                        }
                    }
                    throw new ArgumentException(string.Format(Resource.Invalid_Parameter_Value, name, string.Join(", ", validValues), value));
                }
            }
            return defaultValue;
        }

        private bool ExtractSwitch(string name)
        {
            string prefix = "/" + name;
            foreach (string argument in arguments)
            {
                if (argument.Equals(prefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the number from the first matching argument that parses as an int. Unlike the
        /// other helpers, an unparsable value is skipped and the scan moves on to later arguments,
        /// ending at the default.
        /// </summary>
        private int? ExtractIntValue(string name, int? defaultValue)
        {
            string prefix = name + "=";
            for (int i = 0; i < arguments.Length; i++)
            {
                if (arguments[i].StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase))
                {
                    int value = 0;
                    if (int.TryParse(arguments[i].Substring(prefix.Length), out value))
                    {
                        return value;
                    }
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Accepts what bool.TryParse takes (true or false in any case), yes or no in any case, or
        /// exactly 1 or 0. Anything else, including an empty value, throws ArgumentException. Each
        /// accepted value sets wasModuleUsed. For example, WIBUDR=Yes fails TryParse, then matches
        /// "yes" and returns true.
        /// </summary>
        private bool ExtractBoolValue(string name, bool defaultValue)
        {
            string prefix = name + "=";
            for (int i = 0; i < arguments.Length; i++)
            {
                if (arguments[i].StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase))
                {
                    bool value = defaultValue;
                    string strValue = arguments[i].Substring(prefix.Length);
                    if (bool.TryParse(strValue, out value))
                    {
                        wasModuleUsed = true;
                        return value;
                    }
                    if (strValue.Equals("yes", StringComparison.InvariantCultureIgnoreCase) || strValue.Equals("1"))
                    {
                        wasModuleUsed = true;
                        return true;
                    }
                    if (strValue.Equals("no", StringComparison.InvariantCultureIgnoreCase) || strValue.Equals("0"))
                    {
                        wasModuleUsed = true;
                        return false;
                    }
                    throw new ArgumentException(string.Format(Resource.Invalid_Parameter_Value, name, "Yes, No", strValue));
                }
            }
            return defaultValue;
        }
        
        /// <summary>
        /// Set by ExtractBoolValue and cleared by DeveloperArgsToModel and ToModel; only ToModel
        /// returns it.
        /// </summary>
        bool wasModuleUsed = false;
    }
}
