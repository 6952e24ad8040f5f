/*
 * Declares a read-only COM view of a document's status, whose StatusValues and StatusReasons
 * collections are each fetched from the native object as interface wrappers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport]
    [TypeLibType(4288)]
    [Guid("C00020A0-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IDocumentStatus
    {
        [DispId(1)]
        IStatusValues StatusValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        IStatusReasons StatusReasons
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(2)]
            get;
        }
    }
}
