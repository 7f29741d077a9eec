/*
 * Lists nine binding kinds, among them TCP, HTTP, named pipe, peer and MSMQ variants.
 */
namespace Obrotro.ConfigurationLogging.Sdk.Utility {
    public enum SdkBinding {
        NetTcp,
        WSHttp,
        SecureWSHttp,
        NetNamedPipe,
        NetPeerTcp,
        Msmq,
        BasicHttp,
        WSDualHttp,
        SecureWSDualHttp,
    }
}
