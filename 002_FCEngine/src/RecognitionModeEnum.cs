using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    /// <summary>
    /// Implicit values, 0 to 2; RM_Full shares 0.
    /// </summary>
    public enum RecognitionModeEnum
    {
        RM_Full = 0,
        RM_ReApplyDocumentDefinitions = 0,
        RM_ReRecognizeAll,
        RM_ReRecognizeMinimal
    }
}
