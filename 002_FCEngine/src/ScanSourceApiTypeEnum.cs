/*
 * Defines source API kinds: Twain is 0, Wia is 1 and SSAT_All is 2.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum ScanSourceApiTypeEnum
    {
        SSAT_Twain,
        SSAT_Wia,
        SSAT_All
    }
}
