/*
 * Describes a collection of page-class objects as a dual COM interface, so the runtime routes
 * every call to an object exported by an external component rather than to managed code. Callers
 * read elements by integer index through the default indexer or Item, add a named element with
 * AddNew, read Count, and remove one position or every entry. Because calls are also bound through
 * vtable slots, declaration order, DispIds and marshaling must match the component's type library.
 */
namespace FCEngine
{
    using System.Collections;
    using ComImport = System.Runtime.InteropServices.ComImportAttribute;
    using DispId = System.Runtime.InteropServices.DispIdAttribute;
    using Guid = System.Runtime.InteropServices.GuidAttribute;
    using In = System.Runtime.InteropServices.InAttribute;
    using IndexerName = System.Runtime.CompilerServices.IndexerNameAttribute;
    using MarshalAs = System.Runtime.InteropServices.MarshalAsAttribute;
    using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
    using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
    using TypeLibType = System.Runtime.InteropServices.TypeLibTypeAttribute;
    using TypeLibTypeFlags = System.Runtime.InteropServices.TypeLibTypeFlags;
    using UnmanagedType = System.Runtime.InteropServices.UnmanagedType;

    [Guid("C00020C0-0000-4AE2-B6DF-B9C873E9B78E")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPageClasses : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member for late-bound callers; IndexerName changes only
        /// the metadata name of the indexer, not its dispatch ID.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        IPageClass this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPageClass AddNew([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(3)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPageClass Item([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeleteAt([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DeleteAll();
    }
}
