/*
 * Declares a native image document as a COM interface. It reports how the image was processed
 * (format, read-only and modified flags, inversion, rotation, mirroring and skew) and what is
 * known of the source file. It also hands out black-and-white, color and preview IImage objects.
 * Further calls change the resolution, convert a point between image types, save modifications,
 * and write the document to a named file, to memory as an IHandle, or into a folder, with Close as
 * a separate call. Every member is an InternalCall dispatched by vtable slot, so the declaration
 * order must stay as it is.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace FCEngine
{
    [Guid("C0002021-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IImageDocument
    {
        [DispId(1)]
        bool IsInternalFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        bool IsReadOnly
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [DispId(3)]
        bool IsModified
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }

        [DispId(4)]
        ImageColorTypeEnum ImageColorType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
        }

        [DispId(5)]
        bool ImageWasInverted
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
        }

        [DispId(6)]
        RotationTypeEnum ImageRotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
        }

        [DispId(7)]
        bool ImageWasMirrored
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
        }

        [DispId(8)]
        bool IsSkewCorrected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
        }

        [DispId(9)]
        double SkewAngle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
        }

        /// <summary>
        /// Each read of these three image properties calls into the native object and returns an
        /// IImage wrapped by the runtime's COM interop.
        /// </summary>
        [DispId(10)]
        IImage BlackWhiteImage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(11)]
        IImage ColorImage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(12)]
        IImage PreviewImage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The new resolution is passed as a plain integer, and no range check happens on the
        /// managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void ChangeResolution([In] int NewResolution);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void SaveModified();

        /// <summary>
        /// X and Y are in/out. Before the call they hold a point in FromPage coordinates, and
        /// afterward the caller's variables are overwritten with that point in ToPage coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void ConvertCoordinates([In] ImageTypeEnum FromPage, [In] ImageTypeEnum ToPage, [In][Out] ref int X, [In][Out] ref int Y);

        [DispId(16)]
        int SourceImageXResolution
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(16)]
            get;
        }

        [DispId(17)]
        int SourceImageYResolution
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(17)]
            get;
        }

        [DispId(18)]
        ImageFileFormatEnum SourceImageFileFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(18)]
            get;
        }

        /// <summary>
        /// The native BSTR is converted by the marshaler into a managed string.
        /// </summary>
        [DispId(19)]
        string SourceImageScannerInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(19)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(20)]
        int SourceImageScanThreshold
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(20)]
            get;
        }

        /// <summary>
        /// Takes a file name, whereas SaveTo takes a folder name; both arrive as BSTRs with no
        /// managed-side path check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// The saved document comes back as an IHandle, so the caller manages the result through
        /// Detach, CloseHandle or SaveToArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(22)]
        IHandle SaveToMemory();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void SaveTo([In][MarshalAs(UnmanagedType.BStr)] string FolderName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        void Close();
    }
}
