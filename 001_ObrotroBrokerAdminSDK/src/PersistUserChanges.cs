using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Specifies the personal vdisk user policy to save, discard, or to save on personal vdisk 
	/// </summary>
	[DataContract(Name = "PersistUserChanges", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum PersistUserChanges
	{
		/// <summary>
		/// User changes are saved on machine 
		/// </summary>
		[EnumMember]
		OnLocal = 0,

		/// <summary>
		/// User changes are not saved
		/// </summary>
		[EnumMember]
		Discard = 1,

		/// <summary>
		/// User changes are saved on personal vDisk 
		/// </summary>
		[EnumMember]
		OnPvd = 2     
	}
}
