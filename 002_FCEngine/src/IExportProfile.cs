/*
 * Describes one export profile as a COM interface: managed callers read and change its name and
 * flags, and reach its export settings through the interface returned by ExportParams. Dispatch
 * identifiers 1 to 5 let late-bound IDispatch clients address the same members by number.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C00020D2-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType((short) 0x10c0)]
    public interface IExportProfile
    {
        /// <summary>
        /// The name crosses the COM boundary as a BSTR in both directions.
        /// </summary>
        [DispId(1)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(2)]
        bool IsEnabled { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(3)]
        bool IsCritical { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(4)]
        ExportDocumentConditionEnum ExportCondition { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The property has no setter; callers change the settings through the returned interface,
        /// for example with CopyFrom.
        /// </summary>
        [DispId(5)]
        IExportParams ExportParams { [return: MarshalAs(UnmanagedType.Interface)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
