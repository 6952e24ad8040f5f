/*
 * Selects one of six letter sets, from LLS_Alphabet at 0 to LLS_SuperscriptAlphabet at 5.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum LanguageLetterSetEnum
    {
        LLS_Alphabet,
        LLS_Prefixes,
        LLS_Suffixes,
        LLS_IgnorableLetters,
        LLS_SubscriptAlphabet,
        LLS_SuperscriptAlphabet
    }
}
