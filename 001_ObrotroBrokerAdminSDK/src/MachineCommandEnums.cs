using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// The state of a machine command.
	/// </summary>
	[DataContract(Name = "MachineCommandState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum MachineCommandState
	{
		/// <summary>
		/// commands have been delived to DB.
		/// </summary>
		[EnumMember]
		Pending = 0,

		/// <summary>
		/// All the command have been sent to VDA, including ones in the past.
		/// </summary>
		[EnumMember]
		Sent = 1,

		/// <summary>
		/// Some command finished meaning it is no longer in pending state. Some of them resulted in error.
		/// </summary>
		[EnumMember]
		Failed = 2,

		/// <summary>
		///  Admin cancelled the command.
		/// </summary>
		[EnumMember]
		Canceled = 3,

		/// <summary>
		/// Time limit reached
		/// </summary>
		[EnumMember]
		Expired = 4,
	}

	/// <summary>
	/// for a command list, when to trigger the command sent to VDA.
	/// </summary>
	[DataContract(Name = "MachineCommandTrigger", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum MachineCommandTrigger
	{
		/// <summary>
		/// Send at next contact. default value.
		/// </summary>
		[EnumMember]
		NextContact = 0,

		/// <summary>
		/// Send via brokering job.
		/// </summary>
		[EnumMember]
		Broker = 1,

		/// <summary>
		/// Send after user log on.
		/// </summary>
		[EnumMember]
		LogOn = 2,

		/// <summary>
		/// Send after user log off.
		/// </summary>
		[EnumMember]
		Logoff = 3,

		/// <summary>
		/// Send after session disconnect.
		/// </summary>
		[EnumMember]
		Disconnect = 4,

		/// <summary>
		/// Send after session reconnet
		/// </summary>
		[EnumMember]
		Reconnect = 5
	}
}
