/*
 * Page grouping choices are numbered 0 for PG_NotGroupPages through 4 for PG_GroupPagesByBarcode;
 * their order fixes the integers sent to the engine.
 */
namespace FCEngine
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("c0000000-0000-4ae2-b6df-b9c873e9b78e", "FCEngine.PagesGroupingEnum")]
    public enum PagesGroupingEnum
    {
        PG_NotGroupPages,
        PG_GroupPagesByPagesCount,
        PG_GroupPagesByOriginFile,
        PG_GroupPagesByEmptyPageDelimiters,
        PG_GroupPagesByBarcode
    }
}
