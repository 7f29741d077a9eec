namespace Obrotro.Broker.Admin.SDK
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;

	/// <summary>
	/// Creates a new Machine.
	/// </summary>
	[GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
	[OutputType(typeof(Machine))]
	[Cmdlet("New", "BrokerMachine")]
	public class NewBrokerMachineCommand : LoggingCmdletBase
	{
		private const int BatchSize = 100;

		/// <summary>
		/// Gets the name of the client the machine is assigned to.
		/// </summary>
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true)]
		[AllowNull]
		public string AssignedClientName
		{
			get { return this.valueAssignedClientName; }
			set 
			{
				this.valueAssignedClientName = value; 
				if (this.restoreAssignedClientName)
				{
					this.setAssignedClientName = false; 
					this.restoreAssignedClientName = false; 
					return; 
				}
				else
				{
					this.setAssignedClientName = true;
				}
			}
		}
		private string valueAssignedClientName;
		private bool setAssignedClientName;
		private bool restoreAssignedClientName;

		/// <summary>
		/// Gets the IP address the machine is assigned to.
		/// </summary>
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true)]
		[AllowNull]
		public string AssignedIPAddress
		{
			get { return this.valueAssignedIPAddress; }
			set 
			{
				this.valueAssignedIPAddress = value; 
				if (this.restoreAssignedIPAddress)
				{
					this.setAssignedIPAddress = false; 
					this.restoreAssignedIPAddress = false; 
					return; 
				}
				else
				{
					this.setAssignedIPAddress = true;
				}
			}
		}
		private string valueAssignedIPAddress;
		private bool setAssignedIPAddress;
		private bool restoreAssignedIPAddress;

		/// <summary>
		/// Gets the ID of the catalog to which the machine belongs.
		/// </summary>
		[Parameter(Mandatory=true, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
		public int CatalogUid
		{
			get { return this.valueCatalogUid; }
			set 
			{
				this.valueCatalogUid = value; 
				if (this.restoreCatalogUid)
				{
					this.setCatalogUid = false; 
					this.restoreCatalogUid = false; 
					return; 
				}
				else
				{
					this.setCatalogUid = true;
				}
			}
		}
		private int valueCatalogUid;
		private bool setCatalogUid;
		private bool restoreCatalogUid;

		/// <summary>
		/// Gets the unique identifier of the hosted machine.
		/// </summary>
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true)]
		[ValidateNotNullOrEmpty]
		public string HostedMachineId
		{
			get { return this.valueHostedMachineId; }
			set 
			{
				this.valueHostedMachineId = value; 
				if (this.restoreHostedMachineId)
				{
					this.setHostedMachineId = false; 
					this.restoreHostedMachineId = false; 
					return; 
				}
				else
				{
					this.setHostedMachineId = true;
				}
			}
		}
		private string valueHostedMachineId;
		private bool setHostedMachineId;
		private bool restoreHostedMachineId;

		/// <summary>
		/// Gets the hypervisor connection with which the machine is associated.
		/// </summary>
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true)]
		[ValidateNotNull]
		public int? HypervisorConnectionUid
		{
			get { return this.valueHypervisorConnectionUid; }
			set 
			{
				this.valueHypervisorConnectionUid = value; 
				if (this.restoreHypervisorConnectionUid)
				{
					this.setHypervisorConnectionUid = false; 
					this.restoreHypervisorConnectionUid = false; 
					return; 
				}
				else
				{
					this.setHypervisorConnectionUid = true;
				}
			}
		}
		private int? valueHypervisorConnectionUid;
		private bool setHypervisorConnectionUid;
		private bool restoreHypervisorConnectionUid;

		/// <summary>
		/// Gets the maintenance mode setting for a machine.
		/// </summary>
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true)]
		public bool InMaintenanceMode
		{
			get { return this.valueInMaintenanceMode; }
			set 
			{
				this.valueInMaintenanceMode = value; 
				if (this.restoreInMaintenanceMode)
				{
					this.setInMaintenanceMode = false; 
					this.restoreInMaintenanceMode = false; 
					return; 
				}
				else
				{
					this.setInMaintenanceMode = true;
				}
			}
		}
		private bool valueInMaintenanceMode;
		private bool setInMaintenanceMode;
		private bool restoreInMaintenanceMode;

		/// <summary>
		/// Gets whether or not a machine is reserved.
		/// </summary>
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true)]
		public bool IsReserved
		{
			get { return this.valueIsReserved; }
			set 
			{
				this.valueIsReserved = value; 
				if (this.restoreIsReserved)
				{
					this.setIsReserved = false; 
					this.restoreIsReserved = false; 
					return; 
				}
				else
				{
					this.setIsReserved = true;
				}
			}
		}
		private bool valueIsReserved;
		private bool setIsReserved;
		private bool restoreIsReserved;

		/// <summary>
		/// Gets the name of the machine.
		/// </summary>
		[Parameter(Mandatory=true, Position=1, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
		public string MachineName
		{
			get { return this.valueMachineName; }
			set 
			{
				this.valueMachineName = value; 
				if (this.restoreMachineName)
				{
					this.setMachineName = false; 
					this.restoreMachineName = false; 
					return; 
				}
				else
				{
					this.setMachineName = true;
				}
			}
		}
		private string valueMachineName;
		private bool setMachineName;
		private bool restoreMachineName;

		/// <summary>
		/// Gets the unique identifier of the machine.
		/// </summary>
		[Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
		public System.Guid UUID
		{
			get { return this.valueUUID; }
			set 
			{
				this.valueUUID = value; 
				if (this.restoreUUID)
				{
					this.setUUID = false; 
					this.restoreUUID = false; 
					return; 
				}
				else
				{
					this.setUUID = true;
				}
			}
		}
		private System.Guid valueUUID;
		private bool setUUID;
		private bool restoreUUID;

		private List<Dictionary<string,object>> pipelineMachines = new List<Dictionary<string,object>>();

		public NewBrokerMachineCommand()
		{
		}

		protected override void ProcessRecord()
		{
			if (!string.IsNullOrEmpty(this.valueHostedMachineId) && !this.valueHypervisorConnectionUid.HasValue)
			{
				this.WriteError(new SdkErrorRecord(SdkErrorId.MachineHypMcIdAlone, ErrorCategory.InvalidArgument, null, null));
				return;
			}
			this.DoProcessRecord();
		}

		protected override void DoProcessRecord()
		{
			Dictionary<string,object> toCreate = new Dictionary<string,object>();

			if (this.setAssignedClientName)
			{
				toCreate["AssignedClientName"] = this.valueAssignedClientName;
			}
			if (this.setAssignedIPAddress)
			{
				toCreate["AssignedIPAddress"] = this.valueAssignedIPAddress;
			}
			if (this.setCatalogUid)
			{
				toCreate["CatalogUid"] = this.valueCatalogUid;
			}
			if (this.setHostedMachineId)
			{
				toCreate["HostedMachineId"] = this.valueHostedMachineId;
			}
			if (this.setHypervisorConnectionUid)
			{
				toCreate["HypervisorConnectionUid"] = this.valueHypervisorConnectionUid;
			}
			if (this.setInMaintenanceMode)
			{
				toCreate["InMaintenanceMode"] = this.valueInMaintenanceMode;
			}
			if (this.setIsReserved)
			{
				toCreate["IsReserved"] = this.valueIsReserved;
			}
			if (this.setMachineName)
			{
				toCreate["MachineName"] = this.valueMachineName;
			}
			if (this.setUUID)
			{
				toCreate["UUID"] = this.valueUUID;
			}

			this.pipelineMachines.Add(toCreate);

			this.SetCmdletBindedPropertiesToRestore();
			if (this.pipelineMachines.Count >= NewBrokerMachineCommand.BatchSize)
			{
				this.CallProxy();
				this.pipelineMachines.Clear();
			}
		}

		protected override void EndProcessing()
		{
			if (this.pipelineMachines.Any())
			{
				this.CallProxy();
			}
		}

		private void SetCmdletBindedPropertiesToRestore()
		{
			if (this.setAssignedClientName)
			{
					this.restoreAssignedClientName = true;
			}
			if (this.setAssignedIPAddress)
			{
					this.restoreAssignedIPAddress = true;
			}
			if (this.setCatalogUid)
			{
					this.restoreCatalogUid = true;
			}
			if (this.setHostedMachineId)
			{
					this.restoreHostedMachineId = true;
			}
			if (this.setHypervisorConnectionUid)
			{
					this.restoreHypervisorConnectionUid = true;
			}
			if (this.setInMaintenanceMode)
			{
					this.restoreInMaintenanceMode = true;
			}
			if (this.setIsReserved)
			{
					this.restoreIsReserved = true;
			}
			if (this.setMachineName)
			{
					this.restoreMachineName = true;
			}
			if (this.setUUID)
			{
					this.restoreUUID = true;
			}
		}

		private void TimeAdjustedWriteObject(Machine[] objects)
		{
			foreach (Machine o in objects)
			{
				if (o.LastAssignmentTime != null)
				{
					o.LastAssignmentTime = o.LastAssignmentTime.Value.ToLocalTime();
				}
				if (o.LastConnectionTime != null)
				{
					o.LastConnectionTime = o.LastConnectionTime.Value.ToLocalTime();
				}
				if (o.LastDeregistrationTime != null)
				{
					o.LastDeregistrationTime = o.LastDeregistrationTime.Value.ToLocalTime();
				}
				if (o.LastErrorTime != null)
				{
					o.LastErrorTime = o.LastErrorTime.Value.ToLocalTime();
				}
				if (o.LastHostingUpdateTime != null)
				{
					o.LastHostingUpdateTime = o.LastHostingUpdateTime.Value.ToLocalTime();
				}
				if (o.LastPvdErrorTime != null)
				{
					o.LastPvdErrorTime = o.LastPvdErrorTime.Value.ToLocalTime();
				}
				if (o.LastRegistrationTime != null)
				{
					o.LastRegistrationTime = o.LastRegistrationTime.Value.ToLocalTime();
				}
				if (o.PvdEstimatedCompletionTime != null)
				{
					o.PvdEstimatedCompletionTime = o.PvdEstimatedCompletionTime.Value.ToLocalTime();
				}
				if (o.PvdUpdateStartTime != null)
				{
					o.PvdUpdateStartTime = o.PvdUpdateStartTime.Value.ToLocalTime();
				}
				if (o.SessionStartTime != null)
				{
					o.SessionStartTime = o.SessionStartTime.Value.ToLocalTime();
				}
				if (o.SessionStateChangeTime != null)
				{
					o.SessionStateChangeTime = o.SessionStateChangeTime.Value.ToLocalTime();
				}
				this.WriteObject(o);
			}
		}

		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			List<string> names = null;
			List<object> values = null;

			try
			{
				//	Single pipelined object
				if (this.pipelineMachines.Count == 1)
				{
					names = new List<string>(this.pipelineMachines[0].Keys);
					values = new List<object>(this.pipelineMachines[0].Values);

					Machine returnObject;
					ReturnRecord results = proxy.NewChbMachine(out returnObject, SnapIn.Version, names.ToArray(), values.ToArray(), this.LoggingId );

					if (results.IsSuccess)
					{
						this.TimeAdjustedWriteObject(new Machine[] { returnObject });
					}
					else
					{
						this.PerformErrorAction(this.ErrorRecordForReturnRecord(results));
					}
				}
				//	Multiple pipelined objects
				else if (this.pipelineMachines.Count > 1)
				{
					Machine[] returnObjects;

					ReturnRecord results = proxy.NewChbMachines(out returnObjects, SnapIn.Version, this.pipelineMachines.ToArray(), this.LoggingId, null );
					if (returnObjects != null)
					{
						this.TimeAdjustedWriteObject(returnObjects);
					}
					if (!results.IsSuccess)
					{
						this.PerformErrorAction(this.ErrorRecordForReturnRecord(results));
					}
				}
			}
			catch (PipelineStoppedException)
			{
				// rethrow PipelineStoppedException
				throw;
			}
			catch (System.Exception e)
			{
				 this.PerformErrorAction(this.SdkErrorRecordForException(e));
			}
		}
	}
}
