/*
 * Handler signature for progress callbacks; a value set in ShouldTerminate returns through the ref
 * argument.
 */
namespace FCEngine
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("c0000000-0000-4ae2-b6df-b9c873e9b78e", "FCEngine.IProcessingEvents_OnProgressEventHandler")]
    public delegate void IProcessingEvents_OnProgressEventHandler([In] int ProcessedPercent, [In][Out] ref bool ShouldTerminate);
}
