/*
 * Tests shared helpers directly rather than through a sample run. It covers reading and decrypting
 * the licence settings from the registry, and the crypto and hex parsing of the VBSamplesConfig
 * type inside Hello.exe compared with CryptoProvider. It also covers chunked reading of an image
 * folder and recursive directory copying.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using EnginesPool;
using Microsoft.Win32;
using SharedTools;
using Xunit;

// Sample runs share the settings and the Samples folder: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Samples.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// This is the same key whose Mono file form Sample.RunOnCopy writes.
        /// </summary>
        const string SettingsKey = @"Software\TORLATIX\SDK\12\FlexiCapture SDK\Samples";

        [Fact]
        public void LicenceValuesAreDecryptedWithTheCustomerProjectId()
        {
            // The customer project id keys the cipher: License holds the id in plain text, the
            // path and password are stored encrypted with it, and FceConfig must decrypt them
            // back.
            var provider = new CryptoProvider("CPID-42");
            RegistryKey key = Registry.LocalMachine.CreateSubKey(SettingsKey);
            try
            {
                key.SetValue("License", "CPID-42");
                key.SetValue("LicensePath", provider.Encrypt("/licences/samples.lic"));
                key.SetValue("LicensePwd", provider.Encrypt("secret"));
                key.Flush();
                Assert.Equal("/licences/samples.lic", FceConfig.GetLicensePath());
                Assert.Equal("secret", FceConfig.GetLicensePassword());
            }
            finally
            {
                // The values are reset to empty rather than the key being deleted, the same empty
                // licence settings that RunOnCopy writes.
                foreach (string name in new[] { "License", "LicensePath", "LicensePwd" })
                {
                    key.SetValue(name, "");
                }
                key.Close();
            }
        }

        [Fact]
        public void VBSamplesConfigReadsTheSameHexAndRC2Form()
        {
            // VBSamplesConfig lives inside Hello.exe, so it is reached by reflection, and its
            // public static methods are invoked by name.
            Type config = Assembly.LoadFrom(Path.Combine(Sample.Bin, "Hello.exe")).GetType("Hello.VBSamplesConfig");
            Func<string, object[], object> call = (name, args) =>
            {
                try
                {
                    return config.GetMethod(name).Invoke(null, args);
                }
                catch (TargetInvocationException e)
                {
                    // Rethrowing the inner exception lets Assert.Throws see the method's own
                    // exception type instead of TargetInvocationException.
                    throw e.InnerException;
                }
            };
            object provider = call("CreateCryptoProvider", new object[] { "CPID-42" });
            string encrypted = (string)call("Encrypt", new[] { provider, "C:\\licence.lic" });
            // Encrypting the same text with the same id gives the same string in both helpers, so
            // a value written by one can be read by the other.
            Assert.Equal(new CryptoProvider("CPID-42").Encrypt("C:\\licence.lic"), encrypted);
            Assert.Equal("C:\\licence.lic", call("Decrypt", new[] { provider, encrypted }));
            // "0AFF" gives the bytes 0x0A and 0xFF, while the same digits in lower case throw
            // KeyNotFoundException.
            Assert.Equal(new byte[] { 0x0A, 0xFF }, call("hexStringToByteArray", new object[] { "0AFF" }));
            Assert.Throws<KeyNotFoundException>(() => call("hexStringToByteArray", new object[] { "0aff" }));
        }

        [Fact]
        public void FolderSourceReaderHandsOutEachFileOnceInChunks()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            for (int i = 0; i < 5; i++)
            {
                File.WriteAllText(Path.Combine(folder, i + ".tif"), "");
            }
            // Five files read with a chunk size of 2 come out as chunks of 2, 2 and 1, and then
            // null ends the loop. Distinct shows that no file is handed out twice, and afterwards
            // the reader counts itself fully read with a size of 5.
            var reader = new FolderSourceReader(folder, 2);
            var chunks = new List<string[]>();
            for (string[] chunk; (chunk = reader.TryReadImagesChunk()) != null;)
            {
                chunks.Add(chunk);
            }
            Assert.Equal(new[] { 2, 2, 1 }, chunks.Select(c => c.Length));
            Assert.Equal(5, chunks.SelectMany(c => c).Distinct().Count());
            Assert.True(reader.IsFullyRead());
            Assert.Equal(5, reader.FullSize());
        }

        [Fact]
        public void CopyDirectoryCopiesSubfoldersAndRefusesToOverwrite()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(root, "source", "sub"));
            File.WriteAllText(Path.Combine(root, "source", "sub", "a.txt"), "a");
            FilesystemTools.CopyDirectory(Path.Combine(root, "source"), Path.Combine(root, "copy"));
            Assert.Equal("a", File.ReadAllText(Path.Combine(root, "copy", "sub", "a.txt")));
            // A second copy onto the existing tree throws IOException, and a missing source throws
            // Exception itself; Assert.Throws demands the exact type, not a subclass.
            Assert.Throws<IOException>(() => FilesystemTools.CopyDirectory(Path.Combine(root, "source"), Path.Combine(root, "copy")));
            Assert.Throws<Exception>(() => FilesystemTools.CopyDirectory(Path.Combine(root, "missing"), Path.Combine(root, "copy")));
        }
    }
}
