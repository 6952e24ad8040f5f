/*
 * Declares a page object of the unmanaged engine. Every accessor is InternalCall, so each call
 * passes through COM interop and has no managed body. A page exposes its identifiers, its blocks,
 * its source image path, and a call that binds a field to a set of regions.
 */
namespace FCEngine
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("C000200F-0000-4AE2-B6DF-B9C873E9B78E")]
    [DefaultMember("Id")]
    public interface IPage
    {
        [DispId(0)]
        int Id
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }

        [DispId(1)]
        int Index
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [DispId(7)]
        IBlocks Blocks
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        string OriginalImagePath
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Build the regions collection with IRegionsCollection.Add before this call; IsModified is
        /// passed through as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void SetFieldRegion([In][MarshalAs(UnmanagedType.Interface)] IField Field, [In][MarshalAs(UnmanagedType.Interface)] IRegionsCollection Regions, [In] bool IsModified);
    }
}
