/*
 * Defines the Rename-BrokerTag cmdlet, which gives tags the name in NewName. In the ByUid set,
 * piped Tag objects are renamed together by their uids. In the ByName set, a tag is found by its
 * current Name. Both paths call a SetChbTag method with the new name and a silent flag derived
 * from PassThru. Tags returned by the service are written to the pipeline, and failures go through
 * PerformErrorAction.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using Obrotro.Broker.Admin.SDK;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(new System.Type[] {
                typeof(Tag)})]
    [Cmdlet("Rename", "BrokerTag", DefaultParameterSetName="ByUid")]
    public class RenameBrokerTagCommand : LoggingCmdletBase
    {
        // Stored as the inverse of PassThru and true by default, so the silent argument stays true
        // unless -PassThru is given.
        private bool valSilent = true;
        
        [Parameter(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=false)]
        public Tag[] InputObject { get; set; }
        
        [Parameter(ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        public string Name { get; set; }
        
        [Parameter(Mandatory=false)]
        public SwitchParameter PassThru
        {
            get
            {
                // Example: -PassThru sets valSilent to false, and this getter then reports true.
                return !this.valSilent;
            }
            set
            {
                this.valSilent = !((bool)(value));
            }
        }
        
        // Declared in both sets at Position 2, so after the tags or the current name, the second
        // unnamed argument is the new name. It is limited to 1 to 255 characters.
        [Parameter(ParameterSetName="ByName", Mandatory=true, Position=2, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        [Parameter(ParameterSetName="ByUid", Mandatory=true, Position=2, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        [ValidateNotNullOrEmpty()]
        [ValidateCharacters("")]
        [ValidateLength(1, 255)]
        public string NewName { get; set; }
        
        protected override void DoProcessRecord()
        {
            this.CallProxy(null);
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord rv = ReturnRecord.Success;
                int totalFound;
                Tag[] result;
                // InputObject is bound only in the ByUid set, so null here means the ByName set
                // and the current Name is used.
                if (this.InputObject != null)
                {
                    int[] uniqueIdsForInputObject1 = new int[this.InputObject.Length];
                    for (int i = 0; i < this.InputObject.Length; i++)
                    {
                        uniqueIdsForInputObject1[i] = this.InputObject[i].Uid;
                    }
                    // All uids go into one call, with valSilent passed as the silent argument.
                    rv = proxy.SetChbTagByUniqueId(out totalFound, out result, SnapIn.Version, false, null, true, this.NewName, uniqueIdsForInputObject1, this.valSilent, this.LoggingId);
                }
                else
                {
                    rv = proxy.SetChbTagByName(out totalFound, out result, SnapIn.Version, false, null, true, this.NewName, this.Name, this.valSilent, this.LoggingId);
                }
                if (rv.IsSuccess)
                {
                    // result is checked for null before writing. Passing true to WriteObject
                    // enumerates the array, so each tag is emitted on its own.
                    if (result != null)
                    {
                        base.WriteObject(result, true);
                    }
                }
                else
                {
                    this.PerformErrorAction(ErrorRecordForReturnRecord(rv));
                }
            }
            catch (PipelineStoppedException)
            {
                // Rethrown so a stopped pipeline ends the command rather than becoming an error
                // record.
                throw;
            }
            catch (Exception e)
            {
                // Other exceptions are reported as SDK error records through PerformErrorAction.
                this.PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
