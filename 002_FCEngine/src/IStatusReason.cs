/*
 * Declares a COM interop view of one status reason, holding three read/write string properties
 * that live on the underlying COM object. Each accessor is InternalCall, so the runtime forwards
 * the call through COM and marshals the strings as BSTRs. The dual interface's vtable slots follow
 * declaration order, so the members must keep this order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    /// <summary>
    /// The Guid must match the IID the COM object exposes, or casting an object to this interface
    /// fails.
    /// </summary>
    [ComImport, Guid("C00020A4-0000-4AE2-B6DF-B9C873E9B78E"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IStatusReason
    {
        [DispId(1)]
        string StatusValueName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(2)]
        string ReasonCode { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(3)]
        string ReasonDescription { [return: MarshalAs(UnmanagedType.BStr)] [DispId(3)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(3)][MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
