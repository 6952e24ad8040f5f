/*
 * Handler signature for warning callbacks, receiving the message as a BSTR.
 */
namespace FCEngine
{
    using System.Runtime.InteropServices;

    public delegate void IProcessingEvents_OnWarningEventHandler([In][MarshalAs(UnmanagedType.BStr)] string Message);
}
