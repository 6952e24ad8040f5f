/*
 * Gives the options interface kind: none is 0, Twain is 1 and Fine is 2.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum ScanOptionsInterfaceTypeEnum
    {
        SOIT_None,
        SOIT_Twain,
        SOIT_Fine
    }
}
