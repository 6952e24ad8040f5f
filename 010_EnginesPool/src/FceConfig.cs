/*
 * Reads the sample settings from one registry key under the local machine hive. The static
 * constructor makes the DLL folder the current directory when the class is first used. The license
 * path and password are stored encrypted and are decrypted with a CryptoProvider keyed by the
 * License value.
 */
using System;
using System.IO;
using Microsoft.Win32;

public class FceConfig
{
    public const string DllPath = @"FCEngine.dll";

    private static string GetValueString(string valueName)
    {
        RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\TORLATIX\SDK\12\FlexiCapture SDK\Samples\");
        // A missing key and a missing value both throw the same generic exception.
        if (key == null)
        {
            throw new Exception("Error in registry.");
        }
        
        object val = key.GetValue(valueName);
        if (val == null)
        {
            throw new Exception("Error in registry.");
        }

        return val.ToString();
    }

    /// <summary>
    /// Runs once, before the first use of any member of this class.
    /// </summary>
    static FceConfig()
    {
        Directory.SetCurrentDirectory(GetValueString("DllFolder"));
    }

    public static string GetDllPath()
    {
        return Path.Combine(GetValueString("DllFolder"), DllPath);
    }

    public static string GetCustomerProjectId()
    {
        return GetValueString("License");
    }

    public static string GetLicensePath()
    {
        string path = GetValueString("LicensePath");
		// An empty value is returned as it is, without decryption.
		if (path.Length > 0)
		{
			CryptoProvider provider = new CryptoProvider(GetCustomerProjectId());
            path = provider.Decrypt(path);
		}

        return path;
    }

    public static string GetLicensePassword()
    {
        string path = GetValueString("LicensePwd");
        if (path.Length > 0)
        {
            CryptoProvider provider = new CryptoProvider(GetCustomerProjectId());
            path = provider.Decrypt(path);
        }

        return path;
    }

    public static string GetSamplesFolder()
    {
        return GetValueString("SamplesFolder");
    }
}
