/*
 * Declares a native, indexable collection of enhancement profiles as a COM interface that also
 * supports foreach through IEnumerable. Profiles are reached by index, by name through Find, or by
 * enumeration. LoadFromXml reads a file and returns an IIntsCollection, and DeleteAt removes a
 * profile by index.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace FCEngine
{
    [Guid("C00020AB-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IImageEnhancementProfiles : IEnumerable
    {
        /// <summary>
        /// Redeclared with new so that the enumerator call sits in this interface's own slot, with
        /// DispId 1.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this indexer the default member for late-bound callers, and IndexerName
        /// exposes it as Element. Item, further down, is a separate native method that also takes
        /// an index.
        /// </summary>
        [DispId(0)]
        [IndexerName("Element")]
        IImageEnhancementProfile this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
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
        IImageEnhancementProfile Item([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        IImageEnhancementProfile Find([In][MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        IIntsCollection LoadFromXml([In][MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DeleteAt([In] int Index);
    }
}
