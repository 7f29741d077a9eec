namespace Obrotro.Xaxd.Wcf.Client.Models
{
    /// <summary>
    /// The binding an SDK client opens its admin service with.
    /// </summary>
    public enum SdkBinding
    {
        /// <summary>WS-HTTP with Windows message security.</summary>
        WindowsSecure,

        /// <summary>https with Windows security, through the SDK proxy.</summary>
        HttpWindowsSecure,

        /// <summary>WebSocket over https with Windows security, through the SDK proxy.</summary>
        WebsocketWindowsSecure
    }
}
