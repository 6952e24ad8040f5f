/*
 * Tells a simple language (0) from a group (1), and shares the LT_ prefix with LockTypeEnum.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum LanguageTypeEnum
    {
        LT_Simple,
        LT_Group
    }
}
