using System.ServiceModel;
using System.Management.Automation;
using System.ServiceModel.Channels;
using System.Net.Sockets;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Handle binding selection for WCF.
	/// </summary>
	public enum SdkSnapinBinding
	{
			/// <summary>
			///		TCP transport.
			/// </summary>
			NetTcp,
			/// <summary>
			///		Http Transport Binding.
			/// </summary>
			WSHttp,
			/// <summary>
			///   Https Transport Binding.
			/// </summary>
			SecureWSHttp,
			/// <summary>
			/// Named pipes used in case same machine
			/// </summary>
			NetNamedPipe,
			/// <summary>
			///		TCP transport with p2p support.
			/// </summary>
			NetPeerTcp,
			/// <summary>
			///		Msmq transport.
			/// </summary>
			Msmq,
			/// <summary>
			///		Http Transport (basic) Binding.
			/// </summary>
			BasicHttp,
			/// <summary>
			///		Http 2 way Transport Binding.
			/// </summary>
			WSDualHttp,
			/// <summary>
			///   Https 2 way Transport Binding.
			/// </summary>
			SecureWSDualHttp
	}

	// Constants
	internal static class Constants
	{
		/// <summary>
		/// Header name and namespace form a pair; both must match what the service expects for the
		/// trust token header.
		/// </summary>
		public const string TrustHeaderName="TrustBearerToken";
		public const string TrustHeaderNamespace="http://www.vendor.example/fmaplatform/trust";
	}
}
