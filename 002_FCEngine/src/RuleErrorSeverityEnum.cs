/*
 * Defines two severities, with RES_CriticalError at 0 as the default value.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum RuleErrorSeverityEnum
    {
        RES_CriticalError,
        RES_Warning
    }
}
