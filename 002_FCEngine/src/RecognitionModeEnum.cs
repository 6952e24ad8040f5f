using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    /// <summary>
    /// Implicit values, 0 to 2.
    /// </summary>
    public enum RecognitionModeEnum
    {
        RM_ReApplyDocumentDefinitions,
        RM_ReRecognizeAll,
        RM_ReRecognizeMinimal
    }
}
