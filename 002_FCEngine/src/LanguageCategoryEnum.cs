/*
 * Lists six language categories with implicit values 0 to 5; LC_UserDefinedLanguage is 0 and
 * therefore the default.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum LanguageCategoryEnum
    {
        LC_UserDefinedLanguage,
        LC_CoreLanguage,
        LC_AdditionalLanguage,
        LC_ConstructedLanguage,
        LC_FormalLanguage,
        LC_DataType
    }
}
