/*
 * Handler signature for error callbacks, receiving the message as a BSTR.
 */
namespace FCEngine
{
    using System.Runtime.InteropServices;

    public delegate void IProcessingEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.BStr)] string Message);
}
