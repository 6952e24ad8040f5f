/*
 * Exposes general export settings of a COM object to managed code; each call goes through the
 * runtime to the unmanaged implementation, and the nested file settings come back as another COM
 * interface.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C0002009-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType((short) 0x10c0)]
    public interface IExportParams
    {
        [DispId(1)]
        ExportDestinationTypeEnum DestinationType { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(2)]
        bool IgnoreRuleErrors { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The getter marshals the returned pointer as a COM interface, so the caller receives a
        /// runtime wrapper rather than a managed object.
        /// </summary>
        [DispId(3)]
        IFileExportParams FileExportParams { [return: MarshalAs(UnmanagedType.Interface)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The source settings are passed in as an interface pointer, marshaled from caller to
        /// callee only.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] IExportParams From);
    }
}
