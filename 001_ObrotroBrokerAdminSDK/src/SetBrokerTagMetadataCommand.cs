/*
 * Defines the Set-BrokerTagMetadata cmdlet, which sets metadata entries on tags. Entries come
 * either as one Name and Value pair or as a Map object converted to a string dictionary. Tags are
 * chosen by InputObject, TagId or TagName across six parameter sets. CallProxyLogic builds the
 * dictionary, works out a uid array where it can, and calls the by-uid or by-name service method.
 * The service is asked to be silent unless PassThru is set, and any tags it returns go to the
 * pipeline.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using Obrotro.Broker.Admin.SDK;
    using System.Collections.Generic;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(new System.Type[] {
                typeof(Tag)})]
    [Cmdlet("Set", "BrokerTagMetadata", DefaultParameterSetName="ByUid")]
    public class SetBrokerTagMetadataCommand : LoggingCmdletBase
    {
        // TagId comes from the pipeline in ByUid and ByUidMap, and by property name in
        // ByUidProperty and ByUidMap. Being an int, an unbound TagId is 0, which CallProxyLogic
        // treats as having no uid.
        [Parameter(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=false)]
        [Parameter(ParameterSetName="ByUidProperty", Mandatory=true, Position=1, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUidMap", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        public int TagId { get; set; }
        
        // Tag objects are piped by value in both InputObject sets, and their Uid values take
        // precedence over TagId.
        [Parameter(ParameterSetName="ByInputObject", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=false)]
        [Parameter(ParameterSetName="ByInputObjectMap", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=false)]
        public Tag[] InputObject { get; set; }
        
        [Parameter(ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByNameMap", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        public string TagName { get; set; }
        
        [Parameter(Mandatory=false)]
        public SwitchParameter PassThru { get; set; }
        
        // Position Int32.MinValue leaves Name without a position, so it must be named. It is
        // mandatory in the four non-Map sets, absent from the Map sets where Map supplies the
        // entries, and limited to 64 characters.
        [Parameter(ParameterSetName="ByName", Mandatory=true, Position=Int32.MinValue, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUid", Mandatory=true, Position=Int32.MinValue, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUidProperty", Mandatory=true, Position=Int32.MinValue, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByInputObject", Mandatory=true, Position=Int32.MinValue, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"\'`")]
        [ValidateLength(0, 64)]
        public string Name { get; set; }
        
        // Bound in the same four sets as Name and paired with it as a single entry; up to 1000
        // characters.
        [Parameter(ParameterSetName="ByName", Mandatory=true, Position=Int32.MinValue, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUid", Mandatory=true, Position=Int32.MinValue, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUidProperty", Mandatory=true, Position=Int32.MinValue, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByInputObject", Mandatory=true, Position=Int32.MinValue, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [ValidateLength(0, 1000)]
        public string Value { get; set; }
        
        // In the three Map sets, Map is the only source of entries and is accepted from the
        // pipeline by value.
        [Parameter(ParameterSetName="ByNameMap", Mandatory=true, Position=Int32.MinValue, ValueFromPipeline=true, ValueFromPipelineByPropertyName=false)]
        [Parameter(ParameterSetName="ByUidMap", Mandatory=true, Position=Int32.MinValue, ValueFromPipeline=true, ValueFromPipelineByPropertyName=false)]
        [Parameter(ParameterSetName="ByInputObjectMap", Mandatory=true, Position=Int32.MinValue, ValueFromPipeline=true, ValueFromPipelineByPropertyName=false)]
        public System.Management.Automation.PSObject Map { get; set; }
        
        protected override void DoProcessRecord()
        {
            this.CallProxy(null);
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord rv = ReturnRecord.Success;
                Tag[] result = null;
                int totalFouond;
                Dictionary<string, string> kvp;
                // Without Map, a single entry of Name to Value is built. Example: -Name Color
                // -Value Blue gives the dictionary {Color: Blue}.
                if (Map == null)
                {
                    kvp = new Dictionary<string, string>();
                    kvp.Add(Name, Value);
                }
                else
                {
                    // With Map, Name and Value are not used at all; the entries are whatever
                    // PSObjectToStringDictionaryConverter produces from the object.
                    kvp = PSObjectToStringDictionaryConverter.Convert(Map);
                }
                int[] uids = null;
                // InputObject wins over TagId. A TagId of 0 counts as absent, which leaves uids
                // null.
                if (InputObject != null)
                {
                    uids = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        uids[i] = InputObject[i].Uid;
                    }
                }
                else if (TagId != 0)
                {
                    uids = new int[] {TagId};
                }
                // uids stays null only when neither InputObject nor a nonzero TagId was given, and
                // the call then targets tags by TagName.
                if (uids == null)
                {
                    // PassThru is inverted into the silent argument, so it is true unless
                    // -PassThru is given.
                    rv = proxy.SetChbTagMetadataByName(out totalFouond, out result, SnapIn.Version, kvp, TagName, !(bool)PassThru, LoggingId);
                }
                else
                {
                    rv = proxy.SetChbTagMetadataByUniqueId(out totalFouond, out result, SnapIn.Version, kvp, uids, !(bool)PassThru, LoggingId);
                }
                if (rv.IsSuccess)
                {
                    // result can stay null, so it is checked. Passing true to WriteObject emits
                    // each returned tag separately.
                    if (result != null)
                    {
                        base.WriteObject(result, true);
                    }
                }
                else
                {
                    // A failing ReturnRecord is converted into an error record, and nothing is
                    // written.
                    this.PerformErrorAction(ErrorRecordForReturnRecord(rv));
                }
            }
            catch(PipelineStoppedException)
            {
                // Rethrown ahead of the general catch so a stopped pipeline is not reported as an
                // error.
                throw;
            }
            catch(Exception e)
            {
                // Any other exception, including one from the dictionary conversion or the proxy
                // call, becomes an SDK error record.
                this.PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
