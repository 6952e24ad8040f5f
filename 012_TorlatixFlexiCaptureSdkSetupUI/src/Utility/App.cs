/*
 * Copies a helper DLL out of the Binary table of the main package's MSI into a temp file, loads it
 * through kernel32 and calls its exported virtual-machine check. GetDll4Msi drives msi.dll through
 * raw handles to run a parameterised query and stream the row to disk. IsVirtualMachine passes it
 * the main package payload path and the DLL's Binary row name. It then resolves the export by name
 * and marshals it to a Cdecl delegate. CheckCustomerProjectId hands off to LicenseHelper, which
 * tests only length and characters.
 */
using System;
using System.Windows;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Torlatix.FlexiCaptureSdk.Setup.UI.Utility;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using System.Text;
using System.Runtime.ExceptionServices;
using System.Security;
using System.IO;
using System.IO.MemoryMappedFiles;

namespace Torlatix.FlexiCaptureSdk.Setup.UI.Utility
{
    class CppMethods
    {

        /// <summary>
        /// Makes LoadLibraryEx look for the loaded DLL's own dependencies starting in the folder of
        /// that file, which here is the temp folder it was extracted to.
        /// </summary>
        private const uint LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;
        /// <summary>
        /// Row name in the MSI Binary table that holds the helper DLL; it is bound to the ?
        /// placeholder of the query in GetDll4Msi.
        /// </summary>
        private const String ABCoreIToolsDll = @"ABCoreITools.dll";
        private const String FREngineInstallToolsDll = "FREInstallTools";

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibraryEx(string dllToLoad, IntPtr reserved, uint flags);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string
                                                       procedureName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Native export signatures: strings cross as UTF-16, and under Cdecl the caller cleans up
        /// the stack.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private delegate UInt32 _CheckCustomerProjectId(string customerProjectId);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private delegate UInt32 _DetectVirtualMachine();

        //MSI
        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true, SetLastError = true)]
        static extern UInt32 MsiOpenDatabase([MarshalAs(UnmanagedType.LPWStr)] string szDatabasePath, IntPtr phPersist, out IntPtr phDatabase);
        
        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true, SetLastError = true)]
        static extern void MsiDatabaseOpenView(IntPtr phDatabase, String v, out IntPtr hView);
        
        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true, SetLastError = true)]
        static extern UInt32 MsiViewExecute(IntPtr hView, IntPtr hRecord);

        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true, SetLastError = true)]
        static extern Int32 MsiViewFetch(IntPtr hView, ref IntPtr hRecord);
        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true, SetLastError = true)]
        static extern void MsiRecordGetString(IntPtr hRecord, int v, StringBuilder buffer, ref int bufferLen);
        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true, SetLastError = true)]
        unsafe static extern UInt32 MsiRecordReadStream(IntPtr hRecord, int v1, byte[] szBuffer, ulong* v2);
        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true, SetLastError = true)]
        static extern void MsiCloseHandle(IntPtr hRecord);
        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true, SetLastError = true)]
        static extern void MsiViewClose(IntPtr hView);
        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true, SetLastError = true)]
        static extern IntPtr MsiCreateRecord(uint cParams);
        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true, SetLastError = true)]
        static extern UInt32 MsiRecordSetString(IntPtr hRecord, uint iField, string szValue);

        /// <summary>
        /// Looks up the Binary row named dllName in the MSI at msiName, taken relative to the
        /// bundle's original source folder, and copies its Data stream into a new temp file whose
        /// path is returned in dll. dll stays null when the view fails to execute or returns no
        /// row. Exceptions are logged, not rethrown.
        /// </summary>
        unsafe static void GetDll4Msi(String msiName, String dllName, out String dll)
        {
            byte[] buffer = new byte[512];
            IntPtr hDb = IntPtr.Zero, hView = IntPtr.Zero, hRec = IntPtr.Zero;

            dll = null;
            try
            {
                var path = App.Current.Engine.StringVariables["WixBundleOriginalSourceFolder"];
                String msiPath = Path.Combine(path, msiName);
                var result = MsiOpenDatabase(msiPath, IntPtr.Zero, out hDb);
                // This one-field record supplies the value for the ? in the query below. It is
                // closed right after execution.
                IntPtr hParams = MsiCreateRecord(1);
                MsiRecordSetString(hParams, 1, dllName);
                MsiDatabaseOpenView(hDb, "SELECT `Data` FROM `Binary` WHERE Name=?", out hView);
                result = MsiViewExecute(hView, hParams);
                MsiCloseHandle(hParams);

                if (result == 0)
                {
                    if (MsiViewFetch(hView, ref hRec) == 0)
                    {
                        // GetTempFileName already creates an empty file, so OpenOrCreate opens it
                        // instead of failing.
                        dll = Path.GetTempFileName();

                            using (FileStream fp = new FileStream(dll, FileMode.OpenOrCreate))
                            {
                                // count goes in as the buffer size and comes back as the bytes
                                // actually read, and a short read ends the loop. For a 1300-byte
                                // stream the reads return 512, 512 and 276 bytes, and all three
                                // chunks are written.
                                ulong count = 512;
                                uint r;
                                do
                                {
                                    r = MsiRecordReadStream(hRec, 1, buffer, &count);
                                    fp.Write(buffer, 0, (int)count);
                                }
                                while (count == 512 && r == 0);

                                MsiViewClose(hView);
                                MsiCloseHandle(hRec);
                                MsiCloseHandle(hDb);
                                // Zeroing the handles after closing them means the catch block
                                // only ever receives zero, not handles that are already closed.
                                hDb = IntPtr.Zero;
                                hView = IntPtr.Zero;
                                hRec = IntPtr.Zero;

                            fp.Close();
                            
                            App.Current.Engine.Log(LogLevel.Standard, "getDll4Msi create dll: " + dll);
                        }
                    }
                    else
                    {
                        MsiViewClose(hView);
                        return;
                    }
                }
                else
                {
                    MsiViewClose(hView);
                    return;
                }
            }
            catch (Exception ex)
            {
                App.Current.Engine.Log(LogLevel.Error, string.Format("getDll4Msi failed: {0}", ex));
                
                MsiViewClose(hView);
                MsiCloseHandle(hRec);
                MsiCloseHandle(hDb);
            }
        }

        /// <summary>
        /// Local path of the main package payload, used as the MSI name in GetDll4Msi.
        /// </summary>
        private static String FreLocalPath
        {
            get
            {
                return App.Current.BootstrapperApplicationData.GetPayloadLocalPath(Constants.Packages.Main);
            }
        }
        
        /// <summary>
        /// Extracts and loads the helper DLL, then calls _DetectVirtualMachine. A result of 1 gives
        /// true and 0 gives false. Marshal.ThrowExceptionForHR throws only for negative HRESULTs,
        /// so those reach the caller as exceptions.
        /// </summary>
        public static bool IsVirtualMachine()
        {
            bool ret = false;
            var module = IntPtr.Zero;
            // This local shadows the constant of the same name, which is why the call below
            // qualifies the constant with the class. After the call the local holds the temp file
            // path.
            String ABCoreIToolsDll;

            GetDll4Msi(FreLocalPath, CppMethods.ABCoreIToolsDll, out ABCoreIToolsDll);
            try
            {
                module = LoadLibraryEx(ABCoreIToolsDll, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);
                _DetectVirtualMachine _detectVM = null;
                // A failed load or a missing export becomes an exception, so the catch block frees
                // the module and rethrows.
                if (module == IntPtr.Zero) throw new Exception("Can't load " + ABCoreIToolsDll);
                var functionPointer = GetProcAddress(module, "_DetectVirtualMachine");
                if (functionPointer == IntPtr.Zero) throw new Exception("Can't find _DetectVirtualMachinePtr function");
                _detectVM = (_DetectVirtualMachine)
                            Marshal.GetDelegateForFunctionPointer(functionPointer,
                                                                              typeof(_DetectVirtualMachine));
                var res = (int)_detectVM();
                ret = (res == 1);
                Marshal.ThrowExceptionForHR(res);
            }
            catch (Exception)
            {
                // A full collection and the pending finalizers run before FreeLibrary, so any
                // finalizer still touching the module finishes while it is loaded.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                FreeLibrary(module);
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Only the local format check in LicenseHelper runs; nothing native is called.
        /// </summary>
        public static bool CheckCustomerProjectId(string customerProjectId)
        {
            return LicenseHelper.IsValidCustomerProjectId(customerProjectId);
        }
    }

    sealed class LicenseHelper
    {
        /// <summary>
        /// Accepts exactly 20 characters, each an ASCII digit or letter of either case. For example
        /// "AB12cd34EF56gh78IJ90" passes, while a 19-character id or one containing '-' fails. A
        /// null id throws NullReferenceException at the length check.
        /// </summary>
        public static bool IsValidCustomerProjectId(string customerProjectId)
        {
            if (customerProjectId.Length != 20)
            {
                return false;
            }

            for (int i = 0; i < customerProjectId.Length; i++)
            {
                var ch = customerProjectId[i];
                // Explicit character ranges are used instead of char.IsLetterOrDigit, so accented
                // letters and non-ASCII digits are rejected.
                if (!((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z')))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
