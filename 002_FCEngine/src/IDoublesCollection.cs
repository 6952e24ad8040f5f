/*
 * Declares a COM collection of double values. Elements can be read and written by position, added
 * with Add or InsertAt, removed with DeleteAt or DeleteAll, and replaced from another collection
 * with CopyFrom. The elements are plain doubles passed by value, so no interface wrappers are
 * created for them.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport]
    [TypeLibType(4288)]
    [Guid("C0001005-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IDoublesCollection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// The indexer can both read and write elements, whereas Item at DispId 3 can only read.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        double this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In]
            set;
        }

        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        double Item([In] int Index);

        /// <summary>
        /// The value comes first and the index second, so swapping them would still compile
        /// whenever the index converts to double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void InsertAt([In] double Value, [In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Add([In] double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DeleteAt([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void DeleteAll();

        /// <summary>
        /// The source collection is passed as an interface pointer and read by the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface)] [In]
			IDoublesCollection From);
    }
}
