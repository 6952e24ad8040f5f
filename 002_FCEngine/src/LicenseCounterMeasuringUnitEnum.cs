/*
 * Sets whether a license counter measures pages (0) or characters (1).
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum LicenseCounterMeasuringUnitEnum
    {
        LCM_Pages,
        LCM_Characters
    }
}
