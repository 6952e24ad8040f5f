namespace FCEngine
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Signature must match IProcessingEvents.OnMessage for the event bridge to bind.
    /// </summary>
    [TypeIdentifier("c0000000-0000-4ae2-b6df-b9c873e9b78e", "FCEngine.IProcessingEvents_OnMessageEventHandler")]
    public delegate void IProcessingEvents_OnMessageEventHandler([In][MarshalAs(UnmanagedType.BStr)] string Message);
}
