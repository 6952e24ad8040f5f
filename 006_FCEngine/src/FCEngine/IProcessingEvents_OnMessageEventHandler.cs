/*
 * Handler signature for informational message callbacks, receiving BSTR text.
 */
namespace FCEngine
{
    using System.Runtime.InteropServices;

    public delegate void IProcessingEvents_OnMessageEventHandler([In][MarshalAs(UnmanagedType.BStr)] string Message);
}
