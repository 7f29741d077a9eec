using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Represents the current grace state of the Broker with respect to its licensing 
	/// </summary>
	[DataContract(Name = "LicensingGraceState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum LicensingGraceState
	{		
		/// <summary>
		/// Not in grace period. 
		/// </summary>
		[EnumMember]
		NotActive = unchecked((int)0),

		/// <summary>
		/// In Grace period 
		/// </summary>
		[EnumMember]
		Active = unchecked((int)1),
	
		/// <summary>
		/// The grace period has expired 
		/// </summary>
		[EnumMember]
		Expired = unchecked((int)2),	
	}
}
