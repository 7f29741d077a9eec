using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Machine fault state.
	/// </summary>
	[DataContract(Name = "MachineFaultState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum MachineFaultState
	{
		/// <summary>
		/// This is the default value which means no fault is set.
		/// </summary>
		[EnumMember]
		None = 0,

		/// <summary>
		/// Failed to start.
		/// </summary>
		[EnumMember]
		FailedToStart = 1,
		
		/// <summary>
		/// Stuck on boot indicates OS started but VDA not started. 
		/// </summary>
		[EnumMember]
		StuckOnBoot = 2,

		/// <summary>
		/// Registered then Un-registered.
		/// </summary>
		[EnumMember]
		Unregistered = 3,

		/// <summary>
		/// The machine is on but refused placement because it is at max capacity.
		/// </summary>
		[EnumMember]
		MaxCapacity = 4,

		/// <summary>
		/// Virtual machine not found.
		/// </summary>
		[EnumMember]
		VirtualMachineNotFound = 5,
	}
}
