using System;
using com.obrotro.wing.core;

namespace Obrotro.DeliveryServices.ResourcesCommon.Web.ControllerAspects
{
    /// <summary>
    /// A configured gateway a request came through: its name, its external address and the client of its ticket
    /// authority (null when the gateway names none).
    /// </summary>
    public class GatewayState
    {
        public string Name { get; set; }

        public Uri SSLProxyHost { get; set; }

        public STAClient StaClient { get; set; }
    }
}
