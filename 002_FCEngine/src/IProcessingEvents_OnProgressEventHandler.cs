/*
 * Declares a delegate whose signature mirrors IProcessingEvents.OnProgress, including the
 * by-reference ShouldTerminate flag; ComVisible(false) keeps it out of the COM type library.
 */
namespace FCEngine
{
    using ComVisible = System.Runtime.InteropServices.ComVisibleAttribute;
    using In = System.Runtime.InteropServices.InAttribute;
    using Out = System.Runtime.InteropServices.OutAttribute;
    using TypeLibType = System.Runtime.InteropServices.TypeLibTypeAttribute;
    using TypeLibTypeFlags = System.Runtime.InteropServices.TypeLibTypeFlags;

    [ComVisible(false)]
    public delegate void IProcessingEvents_OnProgressEventHandler([In] int ProcessedPercent, [In] [Out] ref bool ShouldTerminate);
}
