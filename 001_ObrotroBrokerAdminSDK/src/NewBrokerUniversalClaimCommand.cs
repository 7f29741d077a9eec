/*
 * Defines the New-BrokerUniversalClaim cmdlet, which creates one universal claim on the broker
 * admin service. Each property setter records both the value and a flag showing it was bound.
 * CallProxyLogic then turns the bound properties into parallel key and value arrays for
 * NewChbUniversalClaim, alongside SnapIn.Version and LoggingId. On success the returned claim is
 * written to the pipeline. A failed ReturnRecord or an unexpected exception is routed to
 * PerformErrorAction, while a stopped pipeline is rethrown.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using Obrotro.Broker.Admin.SDK;
    using System.Collections.Generic;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(new System.Type[] {
                typeof(UniversalClaim)})]
    [Cmdlet("New", "BrokerUniversalClaim")]
    public class NewBrokerUniversalClaimCommand : LoggingCmdletBase
    {
        // Backing field for Claim. Claim is mandatory, but the flag pattern matches the other
        // properties so that only bound fields are sent.
        private string valueClaim;
        
        private bool setClaim;
        
        // Has no Position, so -Claim always has to be named.
        [Parameter(Mandatory=true, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        public string Claim
        {
            get
            {
                return this.valueClaim;
            }
            set
            {
                this.valueClaim = value;
                this.setClaim = true;
            }
        }
        
        private string valueDirectoryContext;
        
        private bool setDirectoryContext;
        
        // Position 2 puts DirectoryContext after VirtualSid, which holds Position 1, in unnamed
        // use. Example: two bare arguments bind as VirtualSid first, then DirectoryContext.
        [Parameter(Mandatory=true, Position=2, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        public string DirectoryContext
        {
            get
            {
                return this.valueDirectoryContext;
            }
            set
            {
                this.valueDirectoryContext = value;
                this.setDirectoryContext = true;
            }
        }
        
        private string valueUniversalClaimsTenantContext;
        
        private bool setUniversalClaimsTenantContext;
        
        // The only optional property. When it is omitted, its key is left out of the request
        // entirely rather than being sent as null.
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        public string UniversalClaimsTenantContext
        {
            get
            {
                return this.valueUniversalClaimsTenantContext;
            }
            set
            {
                this.valueUniversalClaimsTenantContext = value;
                this.setUniversalClaimsTenantContext = true;
            }
        }
        
        private string valueVirtualSid;
        
        private bool setVirtualSid;
        
        // Mandatory and first positionally, so a lone unnamed argument is taken as the virtual
        // SID.
        [Parameter(Mandatory=true, Position=1, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        public string VirtualSid
        {
            get
            {
                return this.valueVirtualSid;
            }
            set
            {
                this.valueVirtualSid = value;
                this.setVirtualSid = true;
            }
        }
        
        // Delegates to the base CallProxy; this cmdlet's request is built in CallProxyLogic.
        protected override void DoProcessRecord()
        {
            this.CallProxy(null);
        }

        // Enumerates the array so each claim is emitted as its own pipeline object.
        private void TimeAdjustedWriteObject(UniversalClaim[] objects)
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
                // Builds the field lists in the fixed order Claim, DirectoryContext,
                // UniversalClaimsTenantContext, VirtualSid, adding only those whose flags are set.
                // Without the optional tenant context, for example, three keys and three values
                // are sent.
                keysForFields = new System.Collections.Generic.List<string>();
                valuesForFields = new System.Collections.Generic.List<object>();
                if (this.setClaim)
                {
                    keysForFields.Add("Claim");
                    valuesForFields.Add(this.valueClaim);
                }
                if (this.setDirectoryContext)
                {
                    keysForFields.Add("DirectoryContext");
                    valuesForFields.Add(this.valueDirectoryContext);
                }
                if (this.setUniversalClaimsTenantContext)
                {
                    keysForFields.Add("UniversalClaimsTenantContext");
                    valuesForFields.Add(this.valueUniversalClaimsTenantContext);
                }
                if (this.setVirtualSid)
                {
                    keysForFields.Add("VirtualSid");
                    valuesForFields.Add(this.valueVirtualSid);
                }
                ReturnRecord rv;
			    UniversalClaim result;
			    // The created claim is returned through the out parameter, and rv says whether the
			    // creation succeeded.
			    rv = proxy.NewChbUniversalClaim(out result, SnapIn.Version, keysForFields.ToArray(), valuesForFields.ToArray(), this.LoggingId);
                if (rv.IsSuccess)
                {
                    this.TimeAdjustedWriteObject(
                        new UniversalClaim[]
                        {
                            result
                        });
                }
                else
                {
                    // A failing ReturnRecord becomes an error record, and no object is written.
                    this.PerformErrorAction(ErrorRecordForReturnRecord(rv));
                }
            }
            catch(PipelineStoppedException)
            {
                // Rethrown so that a pipeline stop is not reported as an SDK error by the catch
                // below.
                throw;
            }
            catch(Exception e)
            {
                // Every other exception is converted into an SDK error record and handed to
                // PerformErrorAction.
                this.PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
