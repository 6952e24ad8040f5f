/*
 * Lists rotation angles in 90-degree steps by name, so the value n names n times 90 degrees; for
 * example, 3 is SPRA_Rotation270.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum ScanPageRotationAngleEnum
    {
        SPRA_Rotation0,
        SPRA_Rotation90,
        SPRA_Rotation180,
        SPRA_Rotation270
    }
}
