/*
 * Lists license periods from an hour (0) to a year (4), with LLP_Infinite as 5.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum LicenseLimitationPeriodEnum
    {
        LLP_Hour,
        LLP_Day,
        LLP_Week,
        LLP_Month,
        LLP_Year,
        LLP_Infinite
    }
}
