/*
 * Recognition modes are numbered 0 to 2 in declared order; inserting a member shifts the values
 * the engine receives.
 */
namespace FCEngine
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("c0000000-0000-4ae2-b6df-b9c873e9b78e", "FCEngine.RecognitionModeEnum")]
    public enum RecognitionModeEnum
    {
        RM_ReApplyDocumentDefinitions,
        RM_ReRecognizeAll,
        RM_ReRecognizeMinimal
    }
}
