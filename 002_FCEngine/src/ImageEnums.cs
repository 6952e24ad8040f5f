/*
 * Defines six image enums whose values count up from 0 unless set. ImageColorTypeEnum and
 * ImageCompressionTypeEnum share the ICT_ prefix, and ImageTransformationEnum and ImageTypeEnum
 * share IT_, so members must be qualified by their type name.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum ImageColorTypeEnum
    {
        ICT_BlackWhite,
        ICT_Gray,
        ICT_Color
    }

    public enum ImageCompressionTypeEnum
    {
        ICT_TORLATIXLossless,
        ICT_Lzw,
        ICT_Jpeg,
        ICT_PackBits,
        ICT_Png,
        ICT_Uncompressed,
        ICT_Zip,
        ICT_CcittGroup4,
        ICT_Default
    }

    public enum ImageFileAssemblingRuleEnum
    {
        IFAR_FilePerImage,
        IFAR_FilePerDocument,
        /// <summary>
        /// IFAR_Embed is set to 3, so no member of this enum has the value 2.
        /// </summary>
        IFAR_Embed = 3
    }

    public enum ImageFileFormatEnum
    {
        IFF_UnknownFormat,
        IFF_Bmp,
        IFF_Dcx,
        IFF_Jpg,
        IFF_J2k,
        IFF_JBIG2,
        IFF_Pcx,
        IFF_Pdf,
        IFF_Png,
        IFF_Tif,
        IFF_Gif,
        IFF_DjVu
    }

    public enum ImageTransformationEnum
    {
        IT_RotateClockwise,
        IT_RotateUpsideDown,
        IT_RotateCounterclockwise,
        IT_Despeckle,
        IT_Invert,
        IT_FlipHorizontalAxis,
        IT_FlipVerticalAxis
    }

    public enum ImageTypeEnum
    {
        IT_Base,
        IT_Modified,
        IT_Preview
    }
}
