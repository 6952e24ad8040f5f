/*
 * Declares a dual COM interface of image operations. Two methods open an IImageFile from a path or
 * a read stream, most take an IImage and return an IImage, and a few return a bool, a double or a
 * rotation enum worked out from an image. Because the types match, the IImage returned by one call
 * can be passed straight into the next. Every method is an InternalCall stub marshalled through
 * COM interop: objects cross as interface pointers and the path crosses as a BSTR.
 */
namespace FCEngine
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("C000206C-0000-4AE2-B6DF-B9C873E9B78E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IImageProcessingTools
	{
        /// <summary>
        /// The path crosses as a BSTR that the marshaller allocates for the call, and the result is
        /// an IImageFile, not an IImage.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageFile OpenImageFile(
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string Path);

        /// <summary>
        /// Takes the source as any object that exposes the IReadStream COM interface instead of a
        /// file path string.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageFile OpenImageFileFromStream(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IReadStream Stream);

        /// <summary>
        /// Takes an image and a region together with two enums that select the color and the mode.
        /// The region has no default value, so callers must always supply that argument.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage FilterColor(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IRegion Region,
            [In]
            ColorToFilterEnum Color,
            [In]
            FilterColorModeEnum Mode);

        /// <summary>
        /// Returns a RotationTypeEnum, the same type as IImageProcessingParams.RotationType, so the
        /// result can be assigned there directly. An ILanguage object is required as the second
        /// argument.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RotationTypeEnum DetectOrientationByText(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            ILanguage Language);

        /// <summary>
        /// The bitmap handle is passed as a 64-bit long, so an IntPtr handle must be converted, for
        /// example with ToInt64, before the call. Resolution is a plain int with no stated unit.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage BitmapToImage(
            [In]
            long HBitmap,
            [In]
            int Resolution);

        /// <summary>
        /// Goes the other way from BitmapToImage, but the result comes back wrapped in an IHandle
        /// interface rather than as a raw long.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHandle ImageToBitmap(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image);

        /// <summary>
        /// Returns an IDenoiseFilterParams from an image, a noise-model enum and an int. That is
        /// exactly the type RemoveNoise takes as Params, which lets the two calls be chained in
        /// that order.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDenoiseFilterParams CreateDenoiseFilterParamsByImage(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            NoiseModelTypeEnum NoiseType,
            [In]
            int AverageCharSize);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage RemoveNoise(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IDenoiseFilterParams Params);

        /// <summary>
        /// DispIds jump from 8 to 12 here. Late-bound IDispatch callers address members by these
        /// fixed numbers, so the numbers must match the type library and not the member count.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage PreprocessCameraImage(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            PreprocessCameraImagePresetEnum Preset);

        /// <summary>
        /// Threshold defaults to 0. C# copies an optional parameter's default into each caller's
        /// compiled call, so changing it here affects only callers that are recompiled.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage Binarize(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            BinarizationModeEnum Mode,
            [In]
            bool IsPhoto,
            [In]
            bool SmoothTexture,
            [In]
            int Threshold = 0);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage SuppressColorObjects(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            int HslHue,
            [In]
            int SaturationBoundary);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage RemoveMotionBlur(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage EqualizeBrightness(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage CorrectImageGeometry(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            bool IsPhoto);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage ConvertToGray(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image);

        /// <summary>
        /// GarbageSize defaults to 0 and has the same int type as
        /// IImageProcessingParams.GarbageSize. As with the other optional parameters, the default
        /// is fixed into callers at compile time.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage RemoveGarbage(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            int GarbageSize = 0);

        /// <summary>
        /// The three smoothing methods differ in signature: this one takes an int square size, the
        /// next takes a double sigma, and SmoothTexture takes no tuning argument at all.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage SmoothImageBySquareAverage(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            int SquareSize);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage SmoothImageByGaussianKernel(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            double Sigma);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage SmoothTexture(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image);

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage StretchImage(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            int Width,
            [In]
            int Height,
            [In]
            int NewResolution);

        /// <summary>
        /// Going by the parameter names, the corners are ordered top-left, top-right, bottom-left,
        /// bottom-right, so a clockwise list of corners must swap its last two points. ResultWidth
        /// and ResultHeight default to -1, and the caller's compiled call passes that value
        /// whenever they are omitted.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage StretchTrapezoidToRectangle(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            int TopLeftX,
            [In]
            int TopLeftY,
            [In]
            int TopRightX,
            [In]
            int TopRightY,
            [In]
            int BottomLeftX,
            [In]
            int BottomLeftY,
            [In]
            int BottomRightX,
            [In]
            int BottomRightY,
            [In]
            int ResultWidth = -1,
            [In]
            int ResultHeight = -1);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage RotateImageByRotationType(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            RotationTypeEnum Rotation);

        /// <summary>
        /// The angle is passed as two ints, named numerator and denominator, rather than as a
        /// single floating value.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage RotateImage(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            int AngleNumerator,
            [In]
            int AngleDenominator);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage MirrorImage(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            MirrorTypeEnum MirrorType);

        /// <summary>
        /// The crop bounds are four ints in left, top, right, bottom order, given as edges rather
        /// than as a width and a height.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage CropImage(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            int Left,
            [In]
            int Top,
            [In]
            int Right,
            [In]
            int Bottom);

        /// <summary>
        /// Color is a plain int, and nothing in this declaration says how color components are
        /// packed into it.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage FillRegionWithColor(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IRegion Region,
            [In]
            int Color);

        /// <summary>
        /// Region is optional and defaults to null; when it is omitted, it is marshalled as a null
        /// interface pointer.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage InvertRegion(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IRegion Region = null);

        /// <summary>
        /// This method and the next two all take one image and differ only in result type: two
        /// return a bool and CalcSuitableForOcr returns a double.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DetectEmpty(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image);

        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsSuitableForOcr(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image);

        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double CalcSuitableForOcr(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image);

        /// <summary>
        /// Has the same shape as DetectOrientationByText, with an image and an ILanguage in and a
        /// RotationTypeEnum out, but is reached under its own DispId 35.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RotationTypeEnum DetectRequiredRotation(
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            IImage Image,
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            ILanguage Language);
	}
}
