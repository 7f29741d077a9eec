namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.CodeDom.Compiler;
    using System.Management.Automation;
    using System.Collections.Generic;
    using Obrotro.Fma.Sdk.Filtering;

    [GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Remove", "BrokerCatalogRebootSchedule", DefaultParameterSetName = "ByUid")]
    public class RemoveBrokerCatalogRebootScheduleCommand : LoggingCmdletBase
    {
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public CatalogRebootSchedule[] InputObject { get; set; }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public string Name { get; set; }

        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord status = ReturnRecord.Success;
                string BaseUrl = null;
                SdkObjectReference SearchRoot = null;
                int totalCount;
                List<string> parameterNames = new List<string>();
                List<object> parameterValues = new List<object>();
                if (InputObject != null)
                {
                    int[] Uid = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; ++i)
                    {
                        Uid[i] = InputObject[i].Uid;
                    }
                    status = proxy.RemoveChbCatalogRebootScheduleByUniqueId(out totalCount, SnapIn.Version, BaseUrl, SearchRoot, Uid, parameterNames.ToArray(), parameterValues.ToArray(), LoggingId);
                }
                else
                {
                    status = proxy.RemoveChbCatalogRebootScheduleByName(out totalCount, SnapIn.Version, BaseUrl, SearchRoot, Name, parameterNames.ToArray(), parameterValues.ToArray(), LoggingId);
                }
                if (!status.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(status));
                }
            }
            catch (PipelineStoppedException)
            {
                // We need to handle this one specially, otherwise when the pipeline gets
                // stopped we just write out the error and throw an exception.
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
