/*
 * Values start at 1, so default(ScanPaperFeedModeEnum), which is 0, has no name.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum ScanPaperFeedModeEnum
    {
        SPFM_Flatbed = 1,
        SPFM_AutoFeeder
    }
}
