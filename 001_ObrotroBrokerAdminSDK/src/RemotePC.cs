namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Management.Automation;
    /// <summary>
    /// The <c>New-BrokerRemotePCAccount</c> cmdlet creates a new remote PC account and object.
    /// </summary>
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("New", "BrokerRemotePCAccount")]
    [OutputType(new System.Type[] { typeof(RemotePCAccount) })]
    public class NewBrokerRemotePCAccountCommand : LoggingCmdletBase
    {
                
        
                private bool valueAllowSubfolderMatches;
                
                private bool setAllowSubfolderMatches;

        [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true)]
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
                
                private int valueCatalogUid;
                
                private bool setCatalogUid;

        [Parameter(Mandatory=true, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        public int CatalogUid
        {
            get
            {
                return this.valueCatalogUid;
            }
            set
            {
                this.valueCatalogUid = value;
                this.setCatalogUid = true;
            }
        }
                
                private string[] valueMachinesExcluded;
                
                private bool setMachinesExcluded;

        [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true)]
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

        [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true)]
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

        [Parameter(Mandatory=true, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [ValidateNotNullOrEmpty()]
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
        
        /// <summary>
        /// The main body of the command for each pipeline invocation.
        /// </summary>
        protected override void DoProcessRecord()
        {
            this.CallProxy();
        }
        
        private void TimeAdjustedWriteObject(RemotePCAccount[] objects)
        {
            foreach(RemotePCAccount remotePCAccount in objects)
            {
                this.WriteObject(remotePCAccount);
            }
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            List<string> kvpNames = null;
            List<object> kvpValues = null;
        
            try
            {
                kvpNames = new List<string>();
                kvpValues = new List<object>();
                if (this.setAllowSubfolderMatches) 
                {
                    kvpNames.Add("AllowSubfolderMatches");
                    kvpValues.Add(this.valueAllowSubfolderMatches);
                }
                if (this.setCatalogUid) 
                {
                    kvpNames.Add("CatalogUid");
                    kvpValues.Add(this.valueCatalogUid);
                }
                if (this.setMachinesExcluded) 
                {
                    kvpNames.Add("MachinesExcluded");
                    kvpValues.Add(this.valueMachinesExcluded);
                }
                if (this.setMachinesIncluded) 
                {
                    kvpNames.Add("MachinesIncluded");
                    kvpValues.Add(this.valueMachinesIncluded);
                }
                if (this.setOU) 
                {
                    kvpNames.Add("OU");
                    kvpValues.Add(this.valueOU);
                }
        
                ReturnRecord result = proxy.NewChbRemotePCAccount(out var outRemotePCAccount,SnapIn.Version, kvpNames.ToArray(), kvpValues.ToArray(), this.LoggingId);
                if (result.IsSuccess)
                {
                    this.TimeAdjustedWriteObject(new RemotePCAccount[] { outRemotePCAccount });
                }
                else
                { 
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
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
    }
    /// <summary>
    /// The <c>Remove-BrokerRemotePCAccount</c> cmdlet removes the remote PC account registered with Broker.
    /// </summary>
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Remove", "BrokerRemotePCAccount", DefaultParameterSetName="ByUid")]
    public class RemoveBrokerRemotePCAccountCommand : LoggingCmdletBase
    {
                
        [Parameter(ParameterSetName="ByUid", Mandatory=true, ValueFromPipeline=true, Position=1)]
        public RemotePCAccount[] InputObject
        {
            get; 
            set;
        }
        
        /// <summary>
        /// The main body of the command for each pipeline invocation.
        /// </summary>
        protected override void DoProcessRecord()
        {
            this.CallProxy();
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result = ReturnRecord.Success;
                string name = null;
                SdkObjectReference reference  = null;
        
                List<string> kvpNames = new List<string>();
                List<object> kvpValues = new List<object>();
                if (this.InputObject != null)
                {
                    int[] idInputObject = new int[this.InputObject.Length];
                    for(int i=0;i<this.InputObject.Length;i++)
                    {
                        idInputObject[i] = this.InputObject[i].Uid;
                    }
                    result = proxy.RemoveChbRemotePCAccountByUniqueId(out var outRemotePCAccountUid,SnapIn.Version, name, reference, idInputObject, kvpNames.ToArray(), kvpValues.ToArray(), this.LoggingId);
                }
                if (!result.IsSuccess)
                { 
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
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
    }
    /// <summary>
    /// The <c>Test-BrokerRemotePCAccountNameAvailable</c> cmdlet indicates whether Broker is able to use a particular Active Directory
    /// organizational unit (OU) for a new remote PC account, depending on whether a remote PC account with the same name already exists.
    /// </summary>
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Test", "BrokerRemotePCAccountNameAvailable")]
    [OutputType(new System.Type[] { typeof(NameAvailability) })]
    public class TestBrokerRemotePCAccountNameAvailableCommand : CmdletBase
    {
        List<string> names;

        [Parameter(Mandatory=true, Position=0, ValueFromPipelineByPropertyName=true, ValueFromPipeline=true)]
        [ValidateLength(1, 196)]
        public string[] OU
        {
            get; 
            set;
        }
        
        /// <summary>
        /// The begin method for the command.
        /// </summary>
        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            names = new List<string>();
        }
        
        /// <summary>
        /// The main body of the command for each pipeline invocation.
        /// </summary>
        protected override void DoProcessRecord()
        {
            names.AddRange(OU ?? new string[0]);
        }
        
        /// <summary>
        /// The end method for the command.
        /// </summary>
        protected override void EndProcessing()
        {
            this.CallProxy();
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result = proxy.TestChbRemotePCAccountNameAvailable(out var outAvailable,SnapIn.Version, names.ToArray());
        
                if (result.IsSuccess)
                {
                    for(int i = 0; i < names.Count; i++)
                    {
                        WriteObject(new NameAvailability { Name = names[i], Available = outAvailable[i] });
                    }
                }
                else
                { 
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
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

            base.EndProcessing();
        }
    }
}
