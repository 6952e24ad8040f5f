/*
 * Declares a COM interop view of a status value, with a read-only name and a read/write flag. Both
 * are forwarded through COM by the runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C00020A2-0000-4AE2-B6DF-B9C873E9B78E"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IStatusValue
    {
        [DispId(1)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// A bool with no MarshalAs crosses the COM boundary as the default VARIANT_BOOL.
        /// </summary>
        [DispId(2)]
        bool IsCustomReasonAllowed { [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
