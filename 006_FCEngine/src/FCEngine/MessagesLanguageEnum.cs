/*
 * Explicit values leave gaps in the numbering, so ML_Italian is 6, ML_Czech is 16 and ML_Hungarian
 * is 17 when sent to the engine.
 */
namespace FCEngine
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("c0000000-0000-4ae2-b6df-b9c873e9b78e", "FCEngine.MessagesLanguageEnum")]
    public enum MessagesLanguageEnum
    {
        ML_English,
        ML_Russian,
        ML_German,
        ML_French,
        ML_Spanish = 5,
        ML_Italian,
        ML_Polish = 15,
        ML_Czech,
        ML_Hungarian,
        ML_PortugueseBrazilian = 27
    }
}
