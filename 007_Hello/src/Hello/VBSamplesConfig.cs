/*
 * Reads the sample settings from a fixed subkey under HKEY_LOCAL_MACHINE, and decrypts the license
 * path and password before returning them. Decryption uses RC2 with a fixed IV and a key that is
 * the MD5 hash of the License setting, and the stored ciphertext is an uppercase hex string. Each
 * character becomes one byte followed by a zero byte on the way in, and every second byte is read
 * back on the way out. Encrypt and Decrypt therefore round-trip only characters whose codes fit in
 * a single byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Hello
{
    internal static class VBSamplesConfig
    {
        public static RC2CryptoServiceProvider CreateCryptoProvider(string userKey)
        {
            // Every provider built here gets a new eight-byte array with the same contents, so the
            // key alone sets the result.
            byte[] IV = new byte[8];
            RC2CryptoServiceProvider provider = new RC2CryptoServiceProvider();
            provider.IV = IV;
            // MD5 yields 16 bytes, which are used directly as the RC2 key.
            provider.Key = getMd5Hash(userKey);
            return provider;
        }

        public static string Encrypt(RC2CryptoServiceProvider provider, string message)
        {
            byte[] data = stringToByteArray(message);
            MemoryStream memStr = new MemoryStream();
            CryptoStream cryptStream = new CryptoStream(memStr, provider.CreateEncryptor(), CryptoStreamMode.Write);
            cryptStream.Write(data, 0, data.Length);
            // Closing the CryptoStream flushes the final padded block into memStr; calling ToArray
            // before Close would leave that block out.
            cryptStream.Close();
            return byteArrayToHexString(memStr.ToArray());
        }

        public static string Decrypt(RC2CryptoServiceProvider provider, string message)
        {
            byte[] data = hexStringToByteArray(message);
            MemoryStream memStr = new MemoryStream();
            CryptoStream cryptStream = new CryptoStream(memStr, provider.CreateDecryptor(), CryptoStreamMode.Write);
            cryptStream.Write(data, 0, data.Length);
            cryptStream.Close();
            return byteArrayToString(memStr.ToArray());
        }

        public static byte[] getMd5Hash(string str)
        {
            byte[] data = stringToByteArray(str);
            MD5 md5 = MD5.Create();
            return md5.ComputeHash(data);
        }

        public static byte[] hexStringToByteArray(string str)
        {
            Dictionary<string, byte> dict = new Dictionary<string, byte>();

            for (int value = 0; value <= 255; value++)
            {
                dict.Add(value.ToString("X2"), Convert.ToByte(value));
            }

            // The array is half the string length: for 6 characters, Round(3 - 1) + 1 gives 3
            // bytes, and for an empty string Round(-1) + 1 gives 0. With an odd length, the last
            // Substring call reads past the end and throws.
            byte[] bytes = new byte[(int)Math.Round(str.Length / 2d - 1d) + 1];
            int j = 0;

            for (int i = 0; i < str.Length; i += 2)
            {
                // Only uppercase two-digit pairs are keys, so lowercase hex or any non-hex pair
                // throws KeyNotFoundException.
                bytes[j] = dict[str.Substring(i, 2)];
                j = j + 1;
            }

            return bytes;
        }

        public static string byteArrayToHexString(byte[] bytes)
        {
            StringBuilder hex = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                hex.Append(bytes[i].ToString("X2"));
            }

            return hex.ToString();
        }

        public static byte[] stringToByteArray(string str)
        {
            byte[] bytes = new byte[str.Length * 2];
            int j = 0;

            for (int i = 0; i < str.Length; i++)
            {
                // Convert.ToByte throws OverflowException for any character above 255. The zero
                // high byte gives each character two bytes, so "A" becomes 0x41, 0x00.
                bytes[j] = Convert.ToByte(str[i]);
                bytes[j + 1] = 0;
                j = j + 2;
            }

            return bytes;
        }

        public static string byteArrayToString(byte[] bytes)
        {
            StringBuilder str = new StringBuilder();

            for (int i = 0; i < bytes.Length; i += 2)
            {
                // Reads bytes 0, 2, 4 and so on, skipping the odd positions that stringToByteArray
                // fills with zero.
                str.Append(Convert.ToChar(bytes[i]));
            }

            return str.ToString();
        }

        public static string GetValueString(string ValueName)
        {
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey("Software\\TORLATIX\\SDK\\12\\FlexiCapture SDK\\Samples");
            // A missing subkey and a missing value raise the same exception, which Main prints by
            // its message.
            if (regKey == null) throw new Exception("Error in registry.");
            object value = regKey.GetValue(ValueName);
            if (value == null) throw new Exception("Error in registry.");
            return value.ToString();
        }

        public static string GetDllFolder()
        {
            return GetValueString("DllFolder");
        }

        public static string GetCustomerProjectId()
        {
            return GetValueString("License");
        }

        public static string GetLicensePath()
        {
            string licensePath = GetValueString("LicensePath");

            // An empty stored value is returned as it is. Any other value is treated as hex
            // ciphertext and decrypted with the key derived from the License setting.
            if (licensePath.Length > 0)
            {
                string cid = GetCustomerProjectId();
                RC2CryptoServiceProvider provider = CreateCryptoProvider(cid);
                string encodedPath = Decrypt(provider, licensePath);
                licensePath = encodedPath;
            }

            return licensePath;
        }

        public static string GetLicensePassword()
        {
            string password = GetValueString("LicensePwd");

            // Same rule as the license path: an empty value is returned without decryption.
            if (password.Length > 0)
            {
                string cid = GetCustomerProjectId();
                RC2CryptoServiceProvider provider = CreateCryptoProvider(cid);
                string encodedPassword = Decrypt(provider, password);
                password = encodedPassword;
            }

            return password;
        }

        public static string GetSamplesFolder()
        {
            return GetValueString("SamplesFolder");
        }
    }
}
