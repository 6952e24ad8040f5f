/*
 * Opens or creates registry subkeys under the local machine or current user hive, and reads string
 * or boolean values that fall back to a default. Both open and create go through OpenBaseKey. The
 * getters take a key that is already open and never create anything.
 */
using System;
using Microsoft.Win32;

namespace Torlatix.LicenseServer.Setup.UI.Utility
{
    static class RegistryWrap
    {

        public enum KeyLocation
        {
            LocalMachine,
            CurrentUser
        }

        public static RegistryKey OpenRegistryKey(KeyLocation location, string subKey, bool writable = false)
        {
            // OpenSubKey returns null when the subkey does not exist, so callers must check the
            // result before using it.
            return OpenBaseKey(location).OpenSubKey(subKey, writable);
        }

        public static RegistryKey CreateRegistryKey(KeyLocation location, string subKey, bool writable = false)
        {
            return OpenBaseKey(location).CreateSubKey(subKey, writable);
        }

        static RegistryKey OpenBaseKey(KeyLocation location)
        {
            RegistryHive hive;
            switch (location)
            {
                case KeyLocation.LocalMachine:
                    hive = RegistryHive.LocalMachine;
                    break;
                case KeyLocation.CurrentUser:
                    hive = RegistryHive.CurrentUser;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("location", location, null);
            }
            // On a 64-bit OS the 64-bit view is forced, so a 32-bit setup process reads the native
            // keys rather than the redirected 32-bit ones.
            var view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            return RegistryKey.OpenBaseKey(hive, view);
        }

        public static string GetStringValue(RegistryKey regKey, string subKey, string defaultValue)
        {
            var valueObj = regKey.GetValue(subKey);
            // Any value type is turned into text, so a DWORD 5 comes back as "5".
            return valueObj != null ? valueObj.ToString() : defaultValue;
        }

        public static bool GetBoolValue(RegistryKey regKey, string subKey, bool defaultValue)
        {
            var valueObj = regKey.GetValue(subKey);
            bool value;
            // Only text that bool.TryParse accepts counts, such as "True" or "false" in any case.
            // A DWORD 1 becomes "1", which fails to parse and returns the default.
            if (valueObj != null && bool.TryParse(valueObj.ToString(), out value))
            {
                return value;
            }
            return defaultValue;
        }
    }
}
