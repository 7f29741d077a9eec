using System;
using System.CodeDom.Compiler;
using System.Management.Automation;
using Obrotro.XaxdAdmin.Common;
using Obrotro.XaxdAdmin.SdkCore.Common;
using Obrotro.XaxdAdmin.SdkCore.Broker.Common;
using Obrotro.Fma.Sdk.Filtering;
using BrokerSnapin.AdProvider;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Gets the RemotePC logon account settings.
    /// </summary>
	[GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(RemotePCAccount))]
	[Cmdlet("Get", "BrokerRemotePCAccount", DefaultParameterSetName = "Filter")]
    public class GetBrokerRemotePCAccountCommand : AdvancedGetCmdletBase
	{
		protected override string RemoteOperationName { get { return "GetRemotePCAccount"; } }

		/// <summary>
		///         Uid
		///     
		/// </summary>
		[Parameter(Mandatory = true, ParameterSetName = "UniqueId")]
		[FilterParameter]
		public int Uid { get; set; }

		/// <summary>
		///         When true, a partial match of OU is used in getting objects with OU settings. Refer to the documentation in Help for further detail.
		///     
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[FilterParameter]
		public bool AllowSubfolderMatches { get; set; }

		/// <summary>
		///         CatalogUid
		///     
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[FilterParameter]
		public int CatalogUid { get; set; }

		/// <summary>
		///         The Organization Unit in Active Directory within which the account will be added or stored when used.
		///     
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[FilterParameter]
		public string OU { get; set; }
    }

	/// <summary>
    /// Changes the RemotePC logon account settings.
    /// </summary>
	[GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(RemotePCAccount))]
	[Cmdlet("Set", "BrokerRemotePCAccount", DefaultParameterSetName = "ByUid")]
    public class SetBrokerRemotePCAccountCommand : LoggingCmdletBase
	{

		[Parameter(Mandatory = true, ParameterSetName = "ByUid", Position = 1, ValueFromPipeline = true)]
		public RemotePCAccount[] InputObject { get; set; }

		[Parameter(Mandatory = false)]
        public SwitchParameter PassThru
        {
            get { return !valSilent; }
            set { valSilent = !value; }
        }

		private bool valueAllowSubfolderMatches;
		private bool setAllowSubfolderMatches;
		[Parameter(Mandatory = false)]
        public bool AllowSubfolderMatches
        { 
			get 
			{
				return this.valueAllowSubfolderMatches;
			}

			set
			{
				this.valueAllowSubfolderMatches = value;
				this.setAllowSubfolderMatches = true;
			}
        }

		private string[] valueMachinesExcluded;
		private bool setMachinesExcluded;
		[Parameter(Mandatory = false)]
        public string[] MachinesExcluded
        { 
			get 
			{
				return this.valueMachinesExcluded;
			}

			set
			{
				this.valueMachinesExcluded = value;
				this.setMachinesExcluded = true;
			}
        }

		private string[] valueMachinesIncluded;
		private bool setMachinesIncluded;
		[Parameter(Mandatory = false)]
        public string[] MachinesIncluded
        { 
			get 
			{
				return this.valueMachinesIncluded;
			}

			set
			{
				this.valueMachinesIncluded = value;
				this.setMachinesIncluded = true;
			}
        }

		private string valueOU;
		private bool setOU;
		[Parameter(Mandatory = false)]
		[ValidateNotNullOrEmpty]
		[ValidateLength(1, 196)]
        public string OU
        { 
			get 
			{
				return this.valueOU;
			}

			set
			{
				this.valueOU = value;
				this.setOU = true;
			}
        }

        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord record = ReturnRecord.Success;
                RemotePCAccount[] objectsReturned = null;
                if (this.InputObject != null)
                {
                    int apiVersion;

                    int[] UidArray = new int[this.InputObject.Length];
                    for (int i = 0; i < this.InputObject.Length; i++)
                    {
                        UidArray[i] = this.InputObject[i].Uid;
                    }
                    record = proxy.SetChbRemotePCAccountByUniqueId(out apiVersion, out objectsReturned, SnapIn.Version, this.setAllowSubfolderMatches,
                            this.valueAllowSubfolderMatches, this.setMachinesExcluded, this.valueMachinesExcluded, this.setMachinesIncluded, this.valueMachinesIncluded, this.setOU,
                            this.valueOU, UidArray, this.valSilent, this.LoggingId);
                }

                if (record.IsSuccess)
                {
                    if (objectsReturned != null)
                    {
                        this.WriteObject(objectsReturned, true);
                    }
                }
                else
                {
                    PerformErrorAction(this.ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(e));
            }
        }

        private bool valSilent = true;
    }
}
