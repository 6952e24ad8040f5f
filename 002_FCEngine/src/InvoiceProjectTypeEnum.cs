/*
 * Enumerates six invoice project regions, from IPT_AustraliaNewZealand at 0 to IPT_Japan at 5.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum InvoiceProjectTypeEnum
    {
        IPT_AustraliaNewZealand,
        IPT_Canada,
        IPT_EuropeanUnion,
        IPT_UnitedStates,
        IPT_KingdomOfSpain,
        IPT_Japan
    }
}
