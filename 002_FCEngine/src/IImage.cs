/*
 * Declares a native image as a COM interface. Size, resolution and color type are read-only
 * properties, and ImageDocument links the image to an IImageDocument. The image can be written to
 * a file, returned as a picture handle, or sized in advance as a bitmap, and each of these goes
 * through an IImageModification argument.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace FCEngine
{
    [Guid("C0002054-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IImage
    {
        [DispId(1)]
        IImageDocument ImageDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2)]
        int Width
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [DispId(3)]
        int Height
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }

        [DispId(4)]
        int Resolution
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
        }

        [DispId(5)]
        ImageColorTypeEnum ImageColorType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
        }

        /// <summary>
        /// CompressionType may be omitted, in which case it defaults to ICT_Default. Because of
        /// IUnknownConstant, an omitted ExtendedParams is passed as a null IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void WriteToFile([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] ImageFileFormatEnum Format, [In][MarshalAs(UnmanagedType.Interface)] IImageModification Modification, [In][Optional][DefaultParameterValue(ImageCompressionTypeEnum.ICT_Default)] ImageCompressionTypeEnum CompressionType, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object ExtendedParams);

        /// <summary>
        /// The Mode integer is passed through unchanged; EstimateBitmapSize takes the same
        /// Modification and Mode pair, which lets a caller size the bitmap before requesting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7)]
        IHandle GetPicture([In][MarshalAs(UnmanagedType.Interface)] IImageModification Modification, [In] int Mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int EstimateBitmapSize([In][MarshalAs(UnmanagedType.Interface)] IImageModification Modification, [In] int Mode);

        /// <summary>
        /// Resolution, XResolution and YResolution are separate native calls, and this interface
        /// does not state how they relate.
        /// </summary>
        [DispId(9)]
        int XResolution
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
        }

        [DispId(10)]
        int YResolution
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void Close();
    }
}
