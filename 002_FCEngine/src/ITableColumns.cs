/*
 * Declares a read-only COM interop collection of ITableColumn objects with enumeration, a
 * default-member indexer, a count and a method-style lookup. Columns are added and removed through
 * ITableBlock, not through this collection.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C0002047-0000-4AE2-B6DF-B9C873E9B78E"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface ITableColumns : IEnumerable
    {
        /// <summary>
        /// Hides IEnumerable.GetEnumerator so that foreach uses the COM enumerator.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        [DispId(0), IndexerName("Element")]
        ITableColumn this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(2)]
        int Count { [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Method-style lookup, DispId 3, beside the DispId 0 indexer.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITableColumn Item([In] int Index);
    }
}
