/*
 * Opens, creates, reads and deletes registry keys under the local machine or current user hive. On
 * a 64-bit OS it always uses the 64-bit view, so a 32-bit process sees the same keys as a 64-bit
 * one. The value getters read a named value, convert it with ToString and parse it, falling back
 * to a default the caller supplies.
 */
using System;
using Microsoft.Win32;
using RegistryView = Microsoft.Win32.RegistryView;

namespace Torlatix.FlexiCaptureSdk.InstallHelper
{
    internal static class RegistryWrap
    {
        internal enum KeyLocation
        {
            LocalMachine,
            CurrentUser,
        }

        /// <summary>
        /// Returns null when the subkey does not exist, as RegistryKey.OpenSubKey does.
        /// </summary>
        internal static RegistryKey OpenRegistryKey(KeyLocation location, string subKey, bool writable = false)
        {
            return OpenBaseKey(location).OpenSubKey(subKey, writable);
        }

        internal static RegistryKey CreateRegistryKey(KeyLocation location, string subKey, bool writable = false)
        {
            return OpenBaseKey(location).CreateSubKey(subKey, writable);
        }

        private static RegistryKey OpenBaseKey(KeyLocation location)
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
                    // Only the two enum members are handled; any other value, such as a cast
                    // integer, throws.
                    throw new ArgumentOutOfRangeException(nameof(location), location, null);
            }

            var view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            return RegistryKey.OpenBaseKey(hive, view);
        }

        internal static string GetStringValue(RegistryKey regKey, string subKey, string defaultValue)
        {
            var objValue = regKey.GetValue(subKey);

            return objValue != null ? objValue.ToString() : defaultValue;
        }

        /// <summary>
        /// Parsing goes through the string form, so only "True" or "False" in any letter case is
        /// accepted; a DWORD of 1 becomes "1", fails to parse and yields the default.
        /// </summary>
        internal static bool GetBoolValue(RegistryKey regKey, string subKey, bool defaultValue)
        {
            var objValue = regKey.GetValue(subKey);

            if (objValue != null)
            {
                bool bResult;
                if (bool.TryParse(objValue.ToString(), out bResult))
                {
                    return bResult;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// A DWORD value of 42 gives "42" and then 42; a missing value or non-numeric text such as
        /// "abc" yields the default.
        /// </summary>
        internal static int GetIntValue(RegistryKey regKey, string subKey, int defaultValue)
        {
            var objValue = regKey.GetValue(subKey);

            if (objValue != null)
            {
                int nResult;
                if (int.TryParse(objValue.ToString(), out nResult))
                {
                    return nResult;
                }
            }

            return defaultValue;
        }

        internal static void DeleteRegistryKey(KeyLocation location, string subKey)
        {
            // DeleteSubKeyTree with one argument throws when the subkey does not exist.
            OpenBaseKey(location).DeleteSubKeyTree(subKey);
        }
    }
}
