/*
 * Loads a native helper library stored as a Binary table row inside the LicenseServer MSI, then
 * calls its virtual machine detection export. GetDll4Msi opens the MSI in the bundle's source
 * folder, queries the Binary table for the named row, and streams the row's data into a temporary
 * file. IsVirtualMachine loads that file with LoadLibraryEx, resolves _DetectVirtualMachine
 * through GetProcAddress, and invokes it through a Cdecl delegate. The two methods share only the
 * temporary file path, since every msi.dll handle is opened and closed inside GetDll4Msi.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Torlatix.LicenseServer.Setup.UI
{
    /// <summary>
    /// Static class with unmanaged functions declarations
    /// </summary>
    internal class CppMethods
    {
        #region Dll functions import

        /// <summary>
        /// Flag for LoadLibraryEx: with an absolute path, the loaded DLL's own folder replaces the
        /// application folder when Windows resolves its dependencies, so they are looked for beside
        /// the temporary file.
        /// </summary>
        private const UInt32 LOAD_WITH_ALTERED_SEARCH_PATH = 8;

        //Library name
        private const string ABCoreIToolsDll = @"ABCoreITools.dll";

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibraryEx(string dllToLoad, IntPtr reserved, UInt32 flags);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);
        [DllImport("msi.dll", SetLastError = true)]
        static extern uint MsiOpenDatabase(string szDatabasePath, IntPtr phPersist, out IntPtr phDatabase);

        [DllImport("msi.dll", SetLastError = true)]
        static extern void MsiDatabaseOpenView(IntPtr phDatabase, string v, out IntPtr hView);

        [DllImport("msi.dll", SetLastError = true)]
        static extern UInt32 MsiViewExecute(IntPtr hView, IntPtr hRecord);

        [DllImport("msi.dll", SetLastError = true)]
        static extern Int32 MsiViewFetch(IntPtr hView, ref IntPtr hRecord);

        [DllImport("msi.dll", SetLastError = true)]
        static extern void MsiRecordGetString(IntPtr hRecord, Int32 v, StringBuilder buffer, ref Int32 bufferLen);

        /// <summary>
        /// Reads up to *v2 bytes of the stream in field v1 into szBuffer, then writes back through
        /// v2 how many bytes it actually read.
        /// </summary>
        [DllImport("msi.dll", SetLastError = true)]
        static extern unsafe UInt32 MsiRecordReadStream(IntPtr hRecord, Int32 v1, byte[] szBuffer, ulong* v2);

        [DllImport("msi.dll", SetLastError = true)]
        static extern void MsiCloseHandle(IntPtr hRecord);

        [DllImport("msi.dll", SetLastError = true)]
        static extern void MsiViewClose(IntPtr hView);

        [DllImport("msi.dll", SetLastError = true)]
        static extern IntPtr MsiCreateRecord(UInt32 cParams);

        [DllImport("msi.dll", SetLastError = true)]
        static extern UInt32 MsiRecordSetString(IntPtr hRecord, UInt32 iField, string szValue);

        /// <summary>
        /// Copies the Binary row named dllName from msiName, resolved against
        /// WixBundleOriginalSourceFolder, into a new temporary file and returns its path in dll.
        /// dll stays null when the query fetches no row, and any exception is rethrown wrapped with
        /// a "getDll4Msi failed: " prefix.
        /// </summary>
        private static void GetDll4Msi(string msiName, string dllName, out string dll)
        {
            unsafe
            {
                var buf = new byte[512];
                IntPtr phDatabase = IntPtr.Zero;
                IntPtr phView = IntPtr.Zero;
                IntPtr phRecord = IntPtr.Zero;
                IntPtr phParams = IntPtr.Zero;
                dll = null;
                try
                {
                    MsiOpenDatabase(Path.Combine(App.Current.Engine.StringVariables["WixBundleOriginalSourceFolder"], msiName),
                        IntPtr.Zero, out phDatabase);
                    // This one-field parameter record supplies the value for the ? placeholder in
                    // the query below.
                    phParams = MsiCreateRecord(1);
                    MsiRecordSetString(phParams, 1, dllName);
                    MsiDatabaseOpenView(phDatabase, "SELECT `Data` FROM `Binary` WHERE `Name`=?", out phView);
                    // Both calls return 0 (ERROR_SUCCESS) only when the query ran and a row came
                    // back; otherwise no temporary file is created.
                    if (MsiViewExecute(phView, phParams) == 0 && MsiViewFetch(phView, ref phRecord) == 0)
                    {
                        dll = Path.GetTempFileName();
                        using (var fs = new FileStream(dll, FileMode.OpenOrCreate))
                        {
                            // n is both the buffer size passed in and the byte count returned. A
                            // full 512 means more data may follow, so the loop stops on the first
                            // short read or non-zero status: a 1300-byte stream is read as 512,
                            // 512 and 276 bytes. n needs no reset, because the loop only repeats
                            // while it is still 512.
                            UInt64 n = 512;
                            UInt32 dr;
                            do
                            {
                                dr = MsiRecordReadStream(phRecord, 1, buf, &n);
                                fs.Write(buf, 0, (int)n);
                            } while (n == 512 && dr == 0);
                            MsiViewClose(phView);
                            MsiCloseHandle(phRecord);
                            MsiCloseHandle(phDatabase);
                            // Zeroing the handles after closing them keeps the finally block from
                            // closing the same handles a second time.
                            phDatabase = IntPtr.Zero;
                            phView = IntPtr.Zero;
                            phRecord = IntPtr.Zero;
                            fs.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("getDll4Msi failed: " + ex.Message, ex);
                }
                finally
                {
                    MsiViewClose(phView);
                    MsiCloseHandle(phRecord);
                    MsiCloseHandle(phParams);
                    MsiCloseHandle(phDatabase);
                }
            }
        }

        /// <summary>
        /// Signature of the native _DetectVirtualMachine export: it takes no arguments, uses cdecl,
        /// and returns a 32-bit status.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        delegate UInt32 _DetectVirtualMachine();
        #endregion
        #region External code wrappers
        
        /// <summary>
        /// Payload path of the LicenseServer package, passed to GetDll4Msi as the MSI name relative
        /// to the bundle's source folder.
        /// </summary>
        private static string ContainerLocalPath => App.Current.BootstrapperApplicationData.GetPayloadLocalPath("LicenseServer");

        #region PerformSetup calls

        /// <summary>
        /// Checks if customer project id is valid
        /// </summary>
        /// <param name="customerProjectId">Customer project id</param>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        delegate UInt32 _CheckCustomerProjectId(string customerProjectId);

        /// <summary>
        /// Determine whether script runs in virtual machine
        /// </summary>
        /// <returns>Returns True if it'is VM and False otherwise.</returns>
        public static bool IsVirtualMachine()
        {
            bool result = false;
            var h = IntPtr.Zero;
            string dll;
            GetDll4Msi(ContainerLocalPath, ABCoreIToolsDll, out dll);
            try
            {
                h = LoadLibraryEx(dll, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);
                if (h == IntPtr.Zero)
                {
                    throw new Exception("Can't load " + dll);
                }
                var p = GetProcAddress(h, "_DetectVirtualMachine");
                if (p == IntPtr.Zero)
                {
                    throw new Exception("Can't find _DetectVirtualMachinePtr function");
                }
                _DetectVirtualMachine @delegate = (_DetectVirtualMachine)Marshal.GetDelegateForFunctionPointer(p, typeof(_DetectVirtualMachine));
                UInt32 returnValue = @delegate();
                // Only a return value of exactly 1 yields true.
                result = (returnValue == 1);
                // ThrowExceptionForHR throws only for failure HRESULTs, which are negative as int.
                // So 0 and 1 return normally, while a value such as 0x80004005 raises an
                // exception.
                Marshal.ThrowExceptionForHR((int)returnValue);
            }
            catch (Exception)
            {
                // Forces a full collection and waits for finalizers before unloading the library
                // with FreeLibrary, then rethrows the original exception unchanged.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                FreeLibrary(h);
                throw;
            }
            return result;
        }
        #endregion
        #endregion
    }
}
