/*
 * Defines picture modes: black and white is 0, grayscale 1 and color 2.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum ScanPictureModeEnum
    {
        SPM_BlackAndWhite,
        SPM_Grayscale,
        SPM_Color
    }
}
