using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Enumeration of possible reasons for machines to be put in Maintenance Mode
	/// </summary>
	[DataContract(Name = "MaintenanceModeReason", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum MaintenanceModeReason
	{
		/// <summary>
		/// None
		/// </summary>
		[EnumMember]
		None = 0,
		/// <summary>
		/// Administrator put it in maintenance mode
		/// </summary>
		[EnumMember]
		Administrator = 1,
		/// <summary>
		/// Reached max failed registration attemps threshold
		/// </summary>
		[EnumMember]
		MaxFailedRegistrations = 2,
	}
}
