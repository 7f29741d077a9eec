namespace Obrotro.Host.Sdk.Utility
{
    // SdkBinding is similar to FMA BindingType but FMA sdk .Net 4 specific


    public enum SdkBinding
    {
        /// <summary>
        /// Members carry no explicit values, so the order sets each value; reordering changes what
        /// stored or exchanged numbers mean.
        /// </summary>
        NetTcp,
        WSHttp,
        SecureWSHttp,
        NetNamedPipe,
        NetPeerTcp,
        Msmq,
        BasicHttp,
        WSDualHttp,
        SecureWSDualHttp,
    };
}
