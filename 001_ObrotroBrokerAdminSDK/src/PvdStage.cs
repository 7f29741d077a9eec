using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Represents the valid set of values for the PvdStage property
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name = "PvdStage", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum PvdStage
	{
		/// <summary>
		/// Indicates that the last power and disk operation has failed.
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Failed = -1,

		/// <summary>
		/// Indicates that there is no on-going power and disk operation.
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		None = 0,

		/// <summary>
		///Indicates that there is at least one power and disk operation pending.
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Requested = 1,

		/// <summary>
		/// Indicates that a pending power and disk operation has started.
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Starting = 2,

		/// <summary>
		/// Indicates that a power and disk operation is on-going.
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Working = 3,
	}
}
