/*
 * Defines the New-BrokerTag cmdlet, which creates one tag on the broker admin service. Each
 * parameter setter stores its value and raises a matching set flag. CallProxyLogic then sends only
 * the flagged fields to NewChbTag as parallel name and value arrays, together with SnapIn.Version
 * and the LoggingId from LoggingCmdletBase. On success the created tag is written to the pipeline;
 * service failures and any exception other than a pipeline stop go through PerformErrorAction.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using System.ComponentModel;
    using Obrotro.Broker.Admin.SDK;
    using System.Collections.Generic;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(new System.Type[] {
                typeof(Tag)})]
    [Cmdlet("New", "BrokerTag")]
    public class NewBrokerTagCommand : LoggingCmdletBase
    {
        // Backing value for Description. Its set flag records that the parameter was bound, even
        // to null, so an explicitly bound null still reaches the service.
        private string valueDescription;
        
        private bool setDescription;
        
        // ValidateLengthAllowNull lets null through while limiting the description to 0 to 512
        // characters.
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [ValidateCharacters("")]
        [ValidateLengthAllowNull(0, 512)]
        public string Description
        {
            get
            {
                return this.valueDescription;
            }
            set
            {
                this.valueDescription = value;
                this.setDescription = true;
            }
        }
        
        private string valueName;
        
        private bool setName;
        
        // Mandatory and the only positional parameter, so the first unnamed argument becomes the
        // tag name. It must be non-empty and between 1 and 255 characters.
        [Parameter(Mandatory=true, Position=1, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [ValidateNotNullOrEmpty()]
        [ValidateCharacters("")]
        [ValidateLength(1, 255)]
        public string Name
        {
            get
            {
                return this.valueName;
            }
            set
            {
                this.valueName = value;
                this.setName = true;
            }
        }
        
        private string[] valueScope;
        
        private bool setScope;
        
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        public string[] Scope
        {
            get
            {
                return this.valueScope;
            }
            set
            {
                this.valueScope = value;
                this.setScope = true;
            }
        }
        
        // Guid is a value type, so the setUUID flag is the only thing that tells an omitted UUID
        // apart from an explicitly given Guid.Empty.
        private System.Guid valueUUID;
        
        private bool setUUID;
        
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        public System.Guid UUID
        {
            get
            {
                return this.valueUUID;
            }
            set
            {
                this.valueUUID = value;
                this.setUUID = true;
            }
        }
        
        // Hands off to the base CallProxy with a null argument; the service call itself is written
        // in CallProxyLogic.
        protected override void DoProcessRecord()
        {
            this.CallProxy(null);
        }

        // Writes each element on its own, so a one-tag array emits a single Tag object rather than
        // an array.
        private void TimeAdjustedWriteObject(Tag[] objects)
        {
            foreach(var anObject in objects)
            {
                WriteObject(anObject);
            }
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            List<string> keysForFields = null;
            List<object> valuesForFields = null;
            try
            {
                // Keys and values are appended in step, so index i of each list describes the same
                // field, in the order Description, Name, Scope, UUID. Example: binding only Name
                // and UUID sends the keys [Name, UUID] with the values [the name, the guid].
                keysForFields = new System.Collections.Generic.List<string>();
                valuesForFields = new System.Collections.Generic.List<object>();
                if (this.setDescription)
                {
                    keysForFields.Add("Description");
                    valuesForFields.Add(this.valueDescription);
                }
                if (this.setName)
                {
                    keysForFields.Add("Name");
                    valuesForFields.Add(this.valueName);
                }
                if (this.setScope)
                {
                    keysForFields.Add("Scope");
                    valuesForFields.Add(this.valueScope);
                }
                if (this.setUUID)
                {
                    keysForFields.Add("UUID");
                    valuesForFields.Add(this.valueUUID);
                }
                ReturnRecord rv;
			    Tag result;
			    // The new tag comes back through the out parameter, while the ReturnRecord reports
			    // success or failure.
			    rv = proxy.NewChbTag(out result, SnapIn.Version, keysForFields.ToArray(), valuesForFields.ToArray(), this.LoggingId);
                if (rv.IsSuccess)
                {
                    this.TimeAdjustedWriteObject(
                        new Tag[]
                        {
                            result
                        });
                }
                else
                {
                    // On failure nothing is written; the ReturnRecord is turned into an error
                    // record for PerformErrorAction.
                    this.PerformErrorAction(ErrorRecordForReturnRecord(rv));
                }
            }
            catch(PipelineStoppedException)
            {
                // Caught and rethrown ahead of the general catch, so stopping the pipeline ends
                // the command instead of being turned into an error record.
                throw;
            }
            catch(Exception e)
            {
                // Any other exception, including one raised by the proxy call, is wrapped as an
                // SDK error record.
                this.PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
