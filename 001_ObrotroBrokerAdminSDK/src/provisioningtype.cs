using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Represents a provisioning type.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name = "ProvisioningType", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum ProvisioningType
	{
		/// <summary>
		/// Controller does not manage the machine accounts.
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Manual = 0,

		/// <summary>
		/// Controller uses PVS.
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		PVS = 1,

		/// <summary>
		/// Controller uses MCS.
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		MCS = 2,
	}
}
