/*
 * Declares the COM collection of document definitions. Through it, definitions are enumerated,
 * fetched by position or by name, created empty, from a file or from images, deleted, and passed
 * to CheckOut, UndoCheckout and CheckIn. Every returned definition is an IDocumentDefinition
 * wrapper around a native object.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport]
    [Guid("C0002006-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(4288)]
    public interface IDocumentDefinitions : IEnumerable
    {
        /// <summary>
        /// GetEnumerator is redeclared with new so it gets its own vtable slot here. foreach over
        /// this interface binds to it and receives the enumerator returned by the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes the indexer the default member for late-bound callers. IndexerName gives
        /// it the name Element instead of Item, because Item is already used by the separate method
        /// below.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        IDocumentDefinition this[[In] int Index]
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
        IDocumentDefinition Item([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        IDocumentDefinition FindByName(
            [MarshalAs(UnmanagedType.BStr)] [In]
			string Name);

        /// <summary>
        /// AddNew and LoadFromFile both hand back the created definition as a new wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        IDocumentDefinition AddNew(
            [MarshalAs(UnmanagedType.BStr)] [In]
			string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        IDocumentDefinition LoadFromFile(
            [MarshalAs(UnmanagedType.BStr)] [In]
			string Path);

        /// <summary>
        /// Delete, CheckOut, UndoCheckout and CheckIn identify their target by passing the
        /// definition's interface pointer, not its name or position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Delete(
            [MarshalAs(UnmanagedType.Interface)] [In]
			IDocumentDefinition Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void DeleteAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void CheckOut(
            [MarshalAs(UnmanagedType.Interface)] [In]
			IDocumentDefinition Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void UndoCheckout(
            [MarshalAs(UnmanagedType.Interface)] [In]
			IDocumentDefinition Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void CheckIn(
            [MarshalAs(UnmanagedType.Interface)] [In]
			IDocumentDefinition Value);

        /// <summary>
        /// When AutodetectBlockTypes is omitted, C# passes null, which reaches the native side as a
        /// null interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(12)]
        IDocumentDefinition AddNewFixed(
            [MarshalAs(UnmanagedType.BStr)] [In]
			string Name, 
            [MarshalAs(UnmanagedType.Interface)][In] 
			IStringsCollection Images, 
            [MarshalAs(UnmanagedType.Interface)][In] 
			IBlockTypesCollection AutodetectBlockTypes = null);
    }
}
