namespace FCEngine
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Signature must match IProcessingEvents.OnError for the event bridge to bind.
    /// </summary>
    [TypeIdentifier("c0000000-0000-4ae2-b6df-b9c873e9b78e", "FCEngine.IProcessingEvents_OnErrorEventHandler")]
    public delegate void IProcessingEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.BStr)] string Message);
}
