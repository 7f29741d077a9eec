namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.CodeDom.Compiler;
    using System.Management.Automation;
    using Obrotro.Fma.Sdk.Filtering;

    [GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(CatalogRebootSchedule))]
    [Cmdlet("Rename", "BrokerCatalogRebootSchedule", DefaultParameterSetName = "ByUid")]
    public class RenameBrokerCatalogRebootScheduleCommand : LoggingCmdletBase
    {
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public CatalogRebootSchedule[] InputObject { get; set; }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public string Name { get; set; }

        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru
        {
            get { return !valSilent; }
            set { valSilent = !value; }
        }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 2)]
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 2)]
        [ValidateNotNullOrEmpty]
        [ValidateCharacters("")]
        [ValidateLength(1, 64)]
        public string NewName { get; set; }

        private bool valSilent = true;

        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord status = ReturnRecord.Success;
                int totalCount;
                CatalogRebootSchedule[] outputLiveObject;
                if (InputObject != null)
                {
                    int[] Uid = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; ++i)
                    {
                        Uid[i] = InputObject[i].Uid;
                    }
                    status = proxy.SetChbCatalogRebootScheduleByUniqueId(out totalCount, out outputLiveObject, SnapIn.Version, false, null, false, false, false, 0, true, NewName, false, 0, false, null, false, default(TimeSpan), false, 0, false, null, false, 0, false, null, Uid, valSilent, LoggingId);
                }
                else
                {
                    status = proxy.SetChbCatalogRebootScheduleByName(out totalCount, out outputLiveObject, SnapIn.Version, false, null, false, false, false, 0, true, NewName, false, 0, false, null, false, default(TimeSpan), false, 0, false, null, false, 0, false, null, Name, valSilent, LoggingId);
                }
                if (status.IsSuccess)
                {
                    if (outputLiveObject != null)
                    {
                        WriteObject(outputLiveObject, true);
                    }
                }
                else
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
