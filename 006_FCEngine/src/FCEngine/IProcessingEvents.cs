/*
 * Defines the callbacks the engine raises while processing: progress percentages, plus error,
 * warning and informational text.
 */
namespace FCEngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("C00020C4-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeIdentifier]
    public interface IProcessingEvents
    {
        /// <summary>
        /// ShouldTerminate is in/out, so a value the handler writes is marshaled back to the engine
        /// after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnProgress([In] int ProcessedPercent, [In][Out] ref bool ShouldTerminate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnError([In][MarshalAs(UnmanagedType.BStr)] string Message);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnWarning([In][MarshalAs(UnmanagedType.BStr)] string Message);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMessage([In][MarshalAs(UnmanagedType.BStr)] string Message);
    }
}
