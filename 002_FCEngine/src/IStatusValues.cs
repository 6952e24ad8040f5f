/*
 * Declares a read-only COM interop collection of IStatusValue objects that supports enumeration,
 * default-member indexing, a count and a method-style lookup. It has no add or delete members,
 * unlike IStatusReasons, so its contents change only on the COM side.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C00020A1-0000-4AE2-B6DF-B9C873E9B78E"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IStatusValues : IEnumerable
    {
        /// <summary>
        /// Hides IEnumerable.GetEnumerator so that foreach uses the COM enumerator.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        [DispId(0), IndexerName("Element")]
        IStatusValue this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(2)]
        int Count { [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Method-style lookup under DispId 3, beside the DispId 0 indexer.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStatusValue Item([In] int Index);
    }
}
