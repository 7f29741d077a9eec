using System.Linq;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Internal state of a machine.
	/// This is an interaction behavioral state of Broker.It deduces its state from
	/// the FMA states(let's call it knowledge states for ease of reference ) and
	/// makes decisions on a session request.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name = "MachineInternalState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum MachineInternalState
	{
		/// <summary>
		/// Machine is not registered. 
		/// Rereg timer is not complete for this machine yet. This is 
		/// idle state for machines that are not registered
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Unregistered = -3,

		/// <summary>
		/// Machine is not registered. 
		/// It already a missed a few keep ipc and then became unavailable 
		/// due to ipc missed counter >= 3..Limping around with kipc to wait
		/// for background timer to reregister..
		/// Some keepipcs comes and registers the machine..
		/// This becomes its idle state. It remains in this state for the 
		/// entire soft reg timer period... all tvps are in this state
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		SoftRegistered = -2,

		/// <summary>
		/// unknown
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Unknown = -1,

		/// <summary>
		/// Available to serve user and accept session requests.. 
		/// Line is clear
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Available = 0,

		/// <summary>
		/// This is lost in a callback while weit=r waiting for it
		/// infact all PLAUs are in this state when waiting session prepare
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Unavailable = 1,

		/// <summary>
		/// All available capacity is consumed either busy computing capacity
		/// or busy waiting for session prepare... this is idle state reached at FR 
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		FullCapacity = 2,

		/// <summary>
		/// allocate has been received and claimed.. the pending timer is running
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Pending = 3,
	}
}
