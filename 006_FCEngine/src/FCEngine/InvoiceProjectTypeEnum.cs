/*
 * Invoice region choices are numbered implicitly from 0 (IPT_AustraliaNewZealand) to 5
 * (IPT_Japan); reordering them changes the integers the engine receives.
 */
namespace FCEngine
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("c0000000-0000-4ae2-b6df-b9c873e9b78e", "FCEngine.InvoiceProjectTypeEnum")]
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
