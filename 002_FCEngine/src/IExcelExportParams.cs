/*
 * Declares a COM interface, identified by its GUID, through which managed code reads and sets two
 * Excel export options on an object implemented outside the runtime.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C000202C-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType((short) 0x10c0)]
    public interface IExcelExportParams
    {
        [DispId(1)]
        bool PreserveValueTypes { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The setter's value is marshaled in one direction only, from the caller to the COM
        /// object.
        /// </summary>
        [DispId(2)]
        XLFileFormatEnum XLFileFormat { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
