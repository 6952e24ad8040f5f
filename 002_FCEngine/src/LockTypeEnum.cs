/*
 * Defines three lock levels: none is 0, read is 1 and read-write is 2.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum LockTypeEnum
    {
        LT_None,
        LT_Read,
        LT_ReadWrite
    }
}
