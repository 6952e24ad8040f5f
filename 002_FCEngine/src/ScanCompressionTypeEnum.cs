/*
 * Lists scan compression kinds. SCT_JpegJfif is set to 4, which leaves 3 unnamed.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum ScanCompressionTypeEnum
    {
        SCT_NoCompression,
        SCT_CcittGroup3,
        SCT_CcittGroup4,
        SCT_JpegJfif = 4
    }
}
