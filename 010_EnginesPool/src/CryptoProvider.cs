/*
 * Encrypts and decrypts strings with RC2 and exchanges the ciphertext as uppercase hex. Each
 * string becomes two bytes per character, and the MD5 hash of the passphrase in that form becomes
 * the key. The IV is a fixed array, so the same input and passphrase always give the same hex.
 * Decrypt undoes Encrypt step by step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class CryptoProvider
{
    private RC2CryptoServiceProvider provider;

    public CryptoProvider(String userKey)
    {
        byte[] initVectorBytes = new byte[8];
        
        provider = new RC2CryptoServiceProvider();

        provider.IV = initVectorBytes;
        provider.Key = getMd5Hash(userKey);
    }

    public string Encrypt(string message)
    {
        byte[] clearStringBytes = stringToByteArray(message);

        MemoryStream ms = new MemoryStream();
        CryptoStream outStreamEncrypted = new CryptoStream(ms, provider.CreateEncryptor(), CryptoStreamMode.Write);
        outStreamEncrypted.Write(clearStringBytes, 0, clearStringBytes.Length);
        // Closing the CryptoStream flushes the final padded block into ms, so reading ms before
        // this would lose it. Example: a 3-character message gives 6 bytes, which are padded to
        // one 8-byte RC2 block and come out as 16 hex characters.
        outStreamEncrypted.Close();

        return byteArrayToHexString(ms.ToArray());
    }

    public string Decrypt(string message)
    {
        byte[] cipheredStringBytes = hexStringToByteArray(message);

        MemoryStream ms = new MemoryStream();
        CryptoStream outStreamDecrypted = new CryptoStream(ms, provider.CreateDecryptor(), CryptoStreamMode.Write);
        outStreamDecrypted.Write(cipheredStringBytes, 0, cipheredStringBytes.Length);
        // Close also strips the padding before the plain bytes are read from ms.
        outStreamDecrypted.Close();
        
        return byteArrayToString(ms.ToArray());
    }

    private byte[] getMd5Hash(string str)
    {
        byte[] bytesToHash = stringToByteArray(str);
        
        MD5 md5 = MD5.Create();
        
        return md5.ComputeHash(bytesToHash);
    }

    /// <summary>
    /// Accepts only uppercase two-digit pairs, as byteArrayToHexString writes them. A lowercase
    /// pair is not a dictionary key and throws, and an odd-length string fails on its last
    /// Substring.
    /// </summary>
    private byte[] hexStringToByteArray(string str)
    {
        Dictionary<string, Byte> dictMapBytes = new Dictionary<string, Byte>();

        for (int i = 0; i <= 0xFF; i++)
            dictMapBytes.Add(i.ToString("X2"), Convert.ToByte(i));

        byte[] bytes = new byte[str.Length / 2];

        for (int i = 0, j = 0; i < str.Length; i += 2, j++)
            bytes[j] = dictMapBytes[str.Substring(i, 2)];

        return bytes;
    }

    private string byteArrayToHexString(byte[] bytes)
    {
        StringBuilder sb = new StringBuilder();
        
        for (int i = 0; i < bytes.Length; i++)
            sb.Append(bytes[i].ToString("X2"));
        
        return sb.ToString();
    }

    private byte[] stringToByteArray(string str)
    {
        // Each character is written as its low byte followed by a zero byte, so "AB" becomes 41 00
        // 42 00. Convert.ToByte throws for a character above 255.
        byte[] bytes = new byte[str.Length*2];

        for (int i = 0, j = 0; i < str.Length; i++, j += 2)
        {
            bytes[j] = Convert.ToByte(str[i]);
            bytes[j + 1] = 0;
        }
        
        return bytes;
    }


    private string byteArrayToString(byte[] bytes)
    {
        StringBuilder sb = new StringBuilder();

        // Reads only the even-indexed bytes, which undoes stringToByteArray.
        for (int i = 0; i < bytes.Length; i += 2)
            sb.Append(Convert.ToChar(bytes[i]));


        return sb.ToString();
    }
}
