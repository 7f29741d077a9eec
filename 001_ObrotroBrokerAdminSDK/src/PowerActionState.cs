using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// The state of a lifecycle object periodic action
	/// </summary>
	[DataContract(Name = "PowerActionState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum PowerActionState
	{
		/// <summary>
		/// Still waiting to be executed -- no thread assigned to run it yet
		/// </summary>
		[EnumMember]
		Pending = 0,

		/// <summary>
		/// Working -- thread assigned.
		/// </summary>
		[EnumMember]
		Started = 1,

		/// <summary>
		///  succeeded
		/// </summary>
		[EnumMember]
		Completed = 2,

		/// <summary>
		/// Failed
		/// </summary>
		[EnumMember]
		Failed = 3,

		/// <summary>
		/// Pending, but admin canceled it
		/// </summary>
		[EnumMember]
		Canceled = 4,

		/// <summary>
		/// Started, but don't care about this Lifecycle object (perhaps DG was deleted)
		/// </summary>
		[EnumMember]
		Deleted = 5,

		/// <summary>
		/// Pending but timed out
		/// </summary>
		[EnumMember]
		Lost = 6
	}
}
