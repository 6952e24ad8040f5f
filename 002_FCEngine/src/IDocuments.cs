/*
 * Declares the COM collection of documents. It supports enumeration, lookup by position or by Id,
 * deletion by Id or of every document, and moving a document by Id to a new position. It can also
 * merge or disassemble documents whose Ids are passed in an integer collection, and create a
 * document from a page. All calls go to the native collection through COM interop.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport]
    [TypeLibType(4288)]
    [Guid("C000200C-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IDocuments : IEnumerable
    {
        /// <summary>
        /// Redeclared with new so it occupies its own slot; foreach binds to this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        new IEnumerator GetEnumerator();

        [IndexerName("Element")]
        [DispId(0)]
        IDocument this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            get;
        }

        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        IDocument Item([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void DeleteById([In] int Id);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeleteAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        IDocument FindById([In] int Id);

        /// <summary>
        /// The first argument is a document Id, not a position, while NewPos is a position in the
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void MoveById([In] int Id, [In] int NewPos);

        /// <summary>
        /// Merge returns the resulting document as a single wrapper, whereas Disassemble returns
        /// nothing. Both receive the Ids as an interface pointer to an IIntsCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(8)]
        IDocument Merge([MarshalAs(UnmanagedType.Interface)][In]
			IIntsCollection DocIds);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void Disassemble([MarshalAs(UnmanagedType.Interface)][In]
			IIntsCollection DocIds);

        /// <summary>
        /// The page is passed as an interface pointer, and Pos gives where the new document is
        /// placed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(10)]
        IDocument AddNewFromPage([MarshalAs(UnmanagedType.Interface)] [In]
			IPage Page, [In] int Pos);
    }
}
