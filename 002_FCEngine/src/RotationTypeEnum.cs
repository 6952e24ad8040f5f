/*
 * Defines four rotations: none is 0, clockwise 1, counterclockwise 2 and upside down 3.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum RotationTypeEnum
    {
        RT_NoRotation,
        RT_Clockwise,
        RT_Counterclockwise,
        RT_Upsidedown
    }
}
