/*
 * Exposes the IProcessingEvents callbacks as .NET events. ComEventInterface names the provider
 * type that connects subscriptions to the engine's COM event source, and ComVisible(false) hides
 * this interface from COM.
 */
namespace FCEngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    [ComEventInterface(typeof(IProcessingEvents), typeof(IProcessingEvents_EventProvider))]
    public interface IProcessingEvents_Event
    {
        event IProcessingEvents_OnProgressEventHandler OnProgress;
        event IProcessingEvents_OnErrorEventHandler OnError;
        event IProcessingEvents_OnWarningEventHandler OnWarning;
        event IProcessingEvents_OnMessageEventHandler OnMessage;
    }
}
