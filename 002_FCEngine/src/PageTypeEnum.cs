/*
 * Defines four page types, with PT_Unknown at 0 as the default value.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum PageTypeEnum
    {
        PT_Unknown,
        PT_Delimeter,
        PT_MeetsDocumentDefinition,
        PT_Attachment
    }
}
