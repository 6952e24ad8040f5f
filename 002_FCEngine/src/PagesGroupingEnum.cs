/*
 * Lists ways to group pages. 0 means no grouping; 1 to 4 group by page count, origin file, empty
 * delimiter pages or barcode.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum PagesGroupingEnum
    {
        PG_NotGroupPages,
        PG_GroupPagesByPagesCount,
        PG_GroupPagesByOriginFile,
        PG_GroupPagesByEmptyPageDelimiters,
        PG_GroupPagesByBarcode
    }
}
