/*
 * Declares a mutable COM interop list of strings, with every element marshaled as a BSTR in both
 * directions. Callers can read, overwrite, insert, append and delete entries, and can replace the
 * contents from another collection of the same interface. Each member is forwarded through COM in
 * declaration order, which must match the vtable.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C0001000-0000-4AE2-B6DF-B9C873E9B78E"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IStringsCollection : IEnumerable
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Indexer with both get and set, so elements can be overwritten in place as well as read.
        /// </summary>
        [DispId(0), IndexerName("Element")]
        string this[[In] int Index] { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0)][MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(2)]
        int Count { [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Item([In] int Index);
        /// <summary>
        /// The value comes before the index here, so a call written with the usual index-first
        /// order does not match this signature.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void InsertAt([In, MarshalAs(UnmanagedType.BStr)] string Value, [In] int Index);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Value);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAt([In] int Index);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll();
        /// <summary>
        /// The source is passed as an interface pointer and is never marshaled as a managed copy.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] IStringsCollection From);
    }
}
