/*
 * Defines the Remove-BrokerTagMetadata cmdlet, which deletes the metadata entry named by Name from
 * the tags given as InputObject. Tags are split by whether they carry a nonzero Uid. Tags without
 * one are handled with one service call per tag name, and all uid tags are then removed in one
 * batched call. The first failing ReturnRecord stops further calls and is reported through
 * PerformErrorAction.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using Obrotro.Broker.Admin.SDK;
    using System.Collections.Generic;
    using System.Linq;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Remove", "BrokerTagMetadata", DefaultParameterSetName="ByUid")]
    public class RemoveBrokerTagMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Holds the metadata key to remove, not a tag name; tag names come from InputObject.
        /// </summary>
        private string valueMetadataName;
        
        [Parameter(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=false)]
        public Tag[] InputObject { get; set; }
        
        [Parameter(Mandatory=true)]
        public string Name
        {
            get
            {
                return this.valueMetadataName;
            }
            set
            {
                this.valueMetadataName = value;
            }
        }
        
        protected override void DoProcessRecord()
        {
            this.CallProxy(null);
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // Starts as Success, so with no input, or with only uid tags, the later checks
                // pass.
                ReturnRecord rv = ReturnRecord.Success;
                int totalFound;
                List<int> uniqueIds = new List<int>();
                List<string> names = new List<string>();
                if (this.InputObject != null)
                {
                    foreach(var anObject in this.InputObject)
                    {
                        // A Uid of 0 is treated as unset, so such a tag is addressed by its Name
                        // instead. Example: tags with uids 5, 0 and 9 give uniqueIds [5, 9] and
                        // one by-name call for the middle tag.
                        if (anObject.Uid != 0)
                        {
                            uniqueIds.Add(anObject.Uid);
                        }
                        else
                        {
                            names.Add(anObject.Name);
                        }
                    }
                }
                // By-name removals run first and stop at the first failure. The batched uid call
                // below is then skipped because rv no longer reports success.
                foreach(var aName in names)
                {
                    rv = proxy.RemoveChbTagMetadataByName(out totalFound, SnapIn.Version, this.valueMetadataName, aName, this.LoggingId);
                    if (!rv.IsSuccess)
                    {
                        break; 
                    }
                }
                if (rv.IsSuccess && uniqueIds.Count > 0)
                {
                    rv = proxy.RemoveChbTagMetadataByUniqueId(out totalFound, SnapIn.Version, this.valueMetadataName, uniqueIds.ToArray(), this.LoggingId);
                }
                // Reports whichever ReturnRecord stopped processing, from either a by-name call or
                // the batched uid call.
                if (!rv.IsSuccess)
                {
                    this.PerformErrorAction(ErrorRecordForReturnRecord(rv));
                }
            }
            catch(PipelineStoppedException)
            {
                throw;
            }
            catch(Exception e)
            {
                this.PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
