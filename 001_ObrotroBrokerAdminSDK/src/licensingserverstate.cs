using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Represents the state of the licensing server
	/// </summary>
	[DataContract(Name = "LicensingServerState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum LicensingServerState
	{
		/// <summary>
		/// No license server name has been configured. 
		/// </summary>
		[EnumMember]
		IncompleteConfiguration = unchecked((int)0),

		/// <summary>
		/// License server is not connected.
		/// </summary>
		[EnumMember]
		NotConnected = unchecked((int)1),

		/// <summary>
		/// The broker can communicate with its configured license server
		/// </summary>
		[EnumMember]
		OK = unchecked((int)2),

		/// <summary>
		/// while no startup license is installed on the configured license server. 
		/// </summary>
		[EnumMember]
		StartupLicenseNotInstalled = unchecked((int)3),

		/// <summary>
		/// the configured license server is not compatible with the current broker version.
		/// </summary>
		[EnumMember]
		Incompatible = unchecked((int)4),

		/// <summary>
		/// General failure condition
		/// </summary>
		[EnumMember]
		Failed = unchecked((int)5),
	}
}
