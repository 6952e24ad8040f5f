/*
 * Describes the page collection as a dual COM interface bound to an external component. Besides
 * indexed reads and Count, it moves and deletes pages identified by Id and attaches an existing
 * page object at a position. Within this interface there is no AddNew, so Attach is the only
 * member that inserts a page.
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

    [Guid("C0002010-0000-4AE2-B6DF-B9C873E9B78E")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPages : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();

        [IndexerName("Element")]
        [DispId(0)]
        IPage this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Count takes DispId 2 here, not 3 as in the other collections, so DispIds cannot be
        /// copied between these interfaces.
        /// </summary>
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPage Item([In] int Index);

        /// <summary>
        /// Identifies the page by Id but the destination by Position, mixing two numbering schemes
        /// in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void MoveById([In] int Id, [In] int Position);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeleteById([In] int Id);

        /// <summary>
        /// Inserts at a Position like MoveById does, while the page itself is passed as an
        /// interface pointer rather than an Id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Attach([In] [MarshalAs(UnmanagedType.Interface)] IPage Page, [In] int Position);
    }
}
