/*
 * Picks a message language. After 0 to 3 the values are set explicitly with gaps, so an int such
 * as 4 casts to an unnamed value.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum MessagesLanguageEnum
    {
        ML_English,
        ML_Russian,
        ML_German,
        ML_French,
        ML_Spanish = 5,
        ML_Italian = 6,
        ML_Polish = 15,
        ML_Czech = 16,
        ML_Hungarian = 17,
        ML_PortugueseBrazilian = 27
    }
}
