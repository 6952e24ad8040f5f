/*
 * Declares the settings of a native profile object as COM properties. They are an
 * import-parameters object, three folder paths, two flags and four integers for a check period,
 * batch size limits and a wait period. Each accessor is an InternalCall, so every get or set goes
 * into the native object through the runtime's COM interop, and nothing is cached on the managed
 * side. The GUID and the member order must match the native interface, because a ComImport
 * interface is called by vtable slot in declaration order.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace FCEngine
{
    /// <summary>
    /// The runtime queries the native object for this GUID when casting to the interface, so
    /// changing it makes that cast fail.
    /// </summary>
    [Guid("C000204C-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IHotFolderProfile
    {
        /// <summary>
        /// Get-only, so the parameters object cannot be replaced from here; callers change settings
        /// through the returned interface.
        /// </summary>
        [DispId(1)]
        IImageImportParams ImageImportParams
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2)]
        string InputFolder
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The marshaler copies the managed string into a BSTR that lives only for the duration
            // of the call.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(3)]
        string ExceptionsFolder
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A bool with no MarshalAs crosses a COM interface as a VARIANT_BOOL, so this flag and
        /// CreateNewBatches need no extra attribute.
        /// </summary>
        [DispId(4)]
        bool DeleteProcessedImages
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In]
            set;
        }

        [DispId(5)]
        string ProcessedImagesFolder
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(6)]
        int CheckPeriod
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In]
            set;
        }

        [DispId(7)]
        bool CreateNewBatches
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In]
            set;
        }

        /// <summary>
        /// Nothing on the managed side checks the minimum and maximum batch sizes against each
        /// other; both values pass straight to the native setter.
        /// </summary>
        [DispId(8)]
        int MinimumImagesPerBatch
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        int MaximumImagesPerBatch
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In]
            set;
        }

        [DispId(10)]
        int MaximumWaitPeriod
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In]
            set;
        }
    }
}
