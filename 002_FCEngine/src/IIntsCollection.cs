/*
 * Declares a dual COM collection of ints with an indexed get and set, a count, positional insert
 * and delete, append, clear, and a copy from another instance. It redeclares GetEnumerator so that
 * foreach can walk the elements through COM interop. Each member is an InternalCall stub, so
 * element storage lives in the COM object and not in managed memory.
 */
namespace FCEngine
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;
	
	
	[Guid("C0001001-0000-4AE2-B6DF-B9C873E9B78E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IIntsCollection : IEnumerable
	{
        /// <summary>
        /// It is redeclared rather than inherited because a ComImport interface's COM slots come
        /// only from the members it declares itself, and foreach over this type binds to this
        /// method.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member for late-bound callers. IndexerName exposes it as
        /// Element instead of Item, which would clash with the Item method below.
        /// </summary>
        [DispId(0)]
        [IndexerName("Element")]
        int this[[In] int Index]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(2)]
        int Count
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Item(
            [In]
            int Index);

        /// <summary>
        /// Value comes first and Index second, the reverse of the indexer's order, and because both
        /// are int, swapped arguments still compile.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertAt(
            [In]
            int Value,
            [In]
            int Index);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add(
            [In]
            int Value);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAt(
            [In]
            int Index);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll();

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IIntsCollection From);
	}
}
