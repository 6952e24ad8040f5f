/*
 * Exposes a COM collection of export profiles to managed code. It derives from IEnumerable so
 * foreach works over it, and it adds indexed access, a count, creation from export settings, and
 * several forms of removal, all dispatched to the unmanaged object.
 */
namespace FCEngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x10c0), Guid("C00020D3-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IExportProfiles : IEnumerable
    {
        /// <summary>
        /// Hides IEnumerable.GetEnumerator under DispId 1, so the enumerator comes from the COM
        /// object and is marshaled back as an interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this indexer the default member for late-bound clients; IndexerName gives
        /// it the name Element in languages that see indexers by name.
        /// </summary>
        [IndexerName("Element"), DispId(0)]
        IExportProfile this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(2)]
        int Count { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        IExportProfile Item([In] int Index);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll();
        /// <summary>
        /// The settings object goes in as an interface pointer, and the new profile comes back as
        /// an interface wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        IExportProfile AddNew([In, MarshalAs(UnmanagedType.Interface)] IExportParams ExportParams);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In, MarshalAs(UnmanagedType.Interface)] IExportProfile Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void DeleteAt([In] int Index);
    }
}
