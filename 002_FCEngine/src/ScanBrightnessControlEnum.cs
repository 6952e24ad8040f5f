/*
 * Defines three brightness control modes numbered 0 to 2; SBC_Fine is the default.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum ScanBrightnessControlEnum
    {
        SBC_Fine,
        SBC_Scanner,
        SBC_Manual
    }
}
