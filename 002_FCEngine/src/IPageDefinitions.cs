/*
 * Describes a collection of page-definition objects as a dual COM interface backed by an external
 * component, shaped like the page-class collection except for adding and removing. AddNew takes an
 * image path, sent as a BSTR, and returns the new element as an interface pointer. Removal goes by
 * Id through DeleteById, or clears every entry through DeleteAll.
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

    [Guid("C0002033-0000-4AE2-B6DF-B9C873E9B78E")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPageDefinitions : IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so foreach over this interface
        /// receives the enumerator the COM object returns, marshaled as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();

        [IndexerName("Element")]
        [DispId(0)]
        IPageDefinition this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPageDefinition AddNew([In] [MarshalAs(UnmanagedType.BStr)] string ImagePath);

        [DispId(3)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPageDefinition Item([In] int Index);

        /// <summary>
        /// Takes an Id, whereas Item and the indexer take an Index, so a value from one must not be
        /// passed to the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeleteById([In] int Id);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DeleteAll();
    }
}
