/*
 * Declares two COM interfaces that together describe a tree. IVirtualFileSystemNode gives one
 * node's name, size and kind. Its ChildItems returns an IVirtualFileSystemNodes collection whose
 * elements are again nodes, so a caller walks the tree by going back and forth between the two. A
 * node's content goes out through SaveToStream into an IWriteStream that the caller supplies.
 * Every member is extern and is answered by the COM object behind the GUID.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    [ComImport, Guid("C00020D1-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface IVirtualFileSystemNodes : IEnumerable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this indexer the default member, so late-bound callers that read the
        /// default property with an index reach it. C# callers use it as the indexer, which is
        /// compiled under the name Element.
        /// </summary>
        [IndexerName("Element"), DispId(0)]
        IVirtualFileSystemNode this[[In]int Index] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVirtualFileSystemNode Item([In]int Index);

        // Properties
        [DispId(3)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    }

    [ComImport, Guid("C00020D0-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IVirtualFileSystemNode
    {
        // Properties
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Size is a 32-bit int, so it holds values only up to 2,147,483,647.
        /// </summary>
        [DispId(2)]
        int Size { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }

        [DispId(3)]
        bool IsDirectory { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }

        [DispId(4)]
        bool IsRoot { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }

        [DispId(5)]
        IVirtualFileSystemNodes ChildItems { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        // Methods
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToStream([In, MarshalAs(UnmanagedType.Interface)] IWriteStream Result);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void ReleaseMemory();
    }
}
