/*
 * Binds a managed class to a COM scan manager coclass. Its three extern methods run in the COM
 * object. ComSourceInterfaces names DIScanManagerEvents and IScanManagerEvents as the event
 * sources, and the class implements their _Event wrappers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    [ComImport, Guid("C0003002-0000-4AE2-B6DF-B9C873E9B78E"), ComSourceInterfaces("FCEngine.DIScanManagerEvents\0FCEngine.IScanManagerEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class ScanManagerClass : IScanManager, ScanManager, DIScanManagerEvents_Event, IScanManagerEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStringsCollection Scan([In, MarshalAs(UnmanagedType.BStr)] string ScanSource, [In, MarshalAs(UnmanagedType.BStr)] string DestinationFolder, [In]bool ScanMultiplePages);
        /// <summary>
        /// Takes one value each of ScanOptionsInterfaceTypeEnum and ScanSourceApiTypeEnum and
        /// returns the sources found as a ScanSources object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScanSources FindScanSources([In]ScanOptionsInterfaceTypeEnum OptionsInterfaceType, [In]ScanSourceApiTypeEnum ApiType);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PumpMessages();
    }
}
