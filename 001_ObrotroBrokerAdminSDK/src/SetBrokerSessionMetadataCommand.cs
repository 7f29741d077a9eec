using Obrotro.DaasUtils.Extensions;

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Xml.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Set", "BrokerSessionMetadata", DefaultParameterSetName = "ByUid")]
    [OutputType(new Type[] { typeof(Session) })]
    public class SetBrokerSessionMetadataCommand : LoggingCmdletBase
    {
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        [Parameter(ParameterSetName = "ByUidProperty", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUidMap", Mandatory = true, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public long SessionId { get; set; }

        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        [Parameter(ParameterSetName = "ByInputObjectMap", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public Session[] InputObject { get; set; }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByNameMap", Mandatory = true, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid SessionName { get; set; }

        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru { get; set; }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUidProperty", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"\'`")]
        [ValidateLength(0, 64)]
        public string Name { get; set; }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUidProperty", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateLength(0, 1000)]
        public string Value { get; set; }

        [Parameter(ParameterSetName = "ByNameMap", Mandatory = true, ValueFromPipeline = true)]
        [Parameter(ParameterSetName = "ByUidMap", Mandatory = true, ValueFromPipeline = true)]
        [Parameter(ParameterSetName = "ByInputObjectMap", Mandatory = true, ValueFromPipeline = true)]
        public PSObject Map { get; set; }

        protected override void DoProcessRecord()
        {
            base.CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result = ReturnRecord.Success;

                Session[] chbSession = null;
                long returnCount;

                var dictionary = (Map == null) ? new Dictionary<string, string> { { Name, Value } } : PSObjectToStringDictionaryConverter.Convert(Map);

                long[] uids = null;
                if (InputObject != null)
                {
                    uids = new long[InputObject.Length];

                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        uids[i] = InputObject[i].Uid;
                    }
                }
                else if (SessionId != 0)
                {
                    uids = new long[] { SessionId };
                }

                if (uids == null)
                {
                    result = proxy.SetChbSessionMetadataByName(out returnCount, out chbSession, SnapIn.Version, dictionary, SessionName, !(bool)PassThru, LoggingId);
                }
               else {
                    result = proxy.SetChbSessionMetadataByUniqueId(out returnCount, out chbSession, SnapIn.Version, dictionary, uids, !(bool)PassThru, LoggingId);
                }

                if (result.IsSuccess)
                {
                    if (chbSession != null)
                    {
                        WriteObject(chbSession, true);
                    }
                }
                else
                {
                    this.PerformErrorAction(ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                this.PerformErrorAction(SdkErrorRecordForException(ex));
            }
        }
    }
}
