namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.CodeDom.Compiler;
    using System.Management.Automation;
    using System.Collections.Generic;
    using Obrotro.Fma.Sdk.Filtering;

    [GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(CatalogRebootSchedule))]
    [Cmdlet("New", "BrokerCatalogRebootSchedule", DefaultParameterSetName = "ByCatalogUid")]
    public class NewBrokerCatalogRebootScheduleCommand : LoggingCmdletBase
    {
        private string valueCatalogName;
        private bool setCatalogName;
        [Parameter(Mandatory = true, ParameterSetName = "ByCatalogName", ValueFromPipelineByPropertyName = true)]
        public string CatalogName
        {
            get { return valueCatalogName; }
            set { valueCatalogName = value; setCatalogName = true; }
        }
        private int valueCatalogUid;
        private bool setCatalogUid;
        [Parameter(Mandatory = true, ParameterSetName = "ByCatalogUid", ValueFromPipelineByPropertyName = true)]
        public int CatalogUid
        {
            get { return valueCatalogUid; }
            set { valueCatalogUid = value; setCatalogUid = true; }
        }
        private string valueDescription;
        private bool setDescription;
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [ValidateCharacters("")]
        [ValidateLengthAllowNull(0, 512)]
        public string Description
        {
            get { return valueDescription; }
            set { valueDescription = value; setDescription = true; }
        }
        private bool valueEnabled;
        private bool setEnabled;
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool Enabled
        {
            get { return valueEnabled; }
            set { valueEnabled = value; setEnabled = true; }
        }
        private int valueMaxOvertimeStartMins;
        private bool setMaxOvertimeStartMins;
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [ValidateRange(0, int.MaxValue)]
        public int MaxOvertimeStartMins
        {
            get { return valueMaxOvertimeStartMins; }
            set { valueMaxOvertimeStartMins = value; setMaxOvertimeStartMins = true; }
        }
        private string valueName;
        private bool setName;
        [Parameter(Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [ValidateCharacters("")]
        [ValidateLength(1, 64)]
        public string Name
        {
            get { return valueName; }
            set { valueName = value; setName = true; }
        }
        private int valueRebootDuration;
        private bool setRebootDuration;
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public int RebootDuration
        {
            get { return valueRebootDuration; }
            set { valueRebootDuration = value; setRebootDuration = true; }
        }
        private string valueStartDate;
        private bool setStartDate;
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public string StartDate
        {
            get { return valueStartDate; }
            set { valueStartDate = value; setStartDate = true; }
        }
        private TimeSpan valueStartTime;
        private bool setStartTime;
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public TimeSpan StartTime
        {
            get { return valueStartTime; }
            set { valueStartTime = value; setStartTime = true; }
        }
        private int valueWarningDuration;
        private bool setWarningDuration;
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public int WarningDuration
        {
            get { return valueWarningDuration; }
            set { valueWarningDuration = value; setWarningDuration = true; }
        }
        private string valueWarningMessage;
        private bool setWarningMessage;
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [ValidateLengthAllowNull(0, 512)]
        public string WarningMessage
        {
            get { return valueWarningMessage; }
            set { valueWarningMessage = value; setWarningMessage = true; }
        }
        private int valueWarningRepeatInterval;
        private bool setWarningRepeatInterval;
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public int WarningRepeatInterval
        {
            get { return valueWarningRepeatInterval; }
            set { valueWarningRepeatInterval = value; setWarningRepeatInterval = true; }
        }
        private string valueWarningTitle;
        private bool setWarningTitle;
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [ValidateLengthAllowNull(0, 64)]
        public string WarningTitle
        {
            get { return valueWarningTitle; }
            set { valueWarningTitle = value; setWarningTitle = true; }
        }

        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        private void TimeAdjustedWriteObject(CatalogRebootSchedule[] objects)
        {
            foreach(var obj in objects)
            {
                WriteObject(obj);
            }
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            List<string> parameterNames = null;
            List<object> parameterValues = null;
            try
            {
                parameterNames = new List<string>();
                parameterValues = new List<object>();
                if (setCatalogName)
                {
                    parameterNames.Add("CatalogName");
                    parameterValues.Add(valueCatalogName);
                }
                if (setCatalogUid)
                {
                    parameterNames.Add("CatalogUid");
                    parameterValues.Add(valueCatalogUid);
                }
                if (setDescription)
                {
                    parameterNames.Add("Description");
                    parameterValues.Add(valueDescription);
                }
                if (setEnabled)
                {
                    parameterNames.Add("Enabled");
                    parameterValues.Add(valueEnabled);
                }
                if (setMaxOvertimeStartMins)
                {
                    parameterNames.Add("MaxOvertimeStartMins");
                    parameterValues.Add(valueMaxOvertimeStartMins);
                }
                if (setName)
                {
                    parameterNames.Add("Name");
                    parameterValues.Add(valueName);
                }
                if (setRebootDuration)
                {
                    parameterNames.Add("RebootDuration");
                    parameterValues.Add(valueRebootDuration);
                }
                if (setStartDate)
                {
                    parameterNames.Add("StartDate");
                    parameterValues.Add(valueStartDate);
                }
                if (setStartTime)
                {
                    parameterNames.Add("StartTime");
                    parameterValues.Add(valueStartTime);
                }
                if (setWarningDuration)
                {
                    parameterNames.Add("WarningDuration");
                    parameterValues.Add(valueWarningDuration);
                }
                if (setWarningMessage)
                {
                    parameterNames.Add("WarningMessage");
                    parameterValues.Add(valueWarningMessage);
                }
                if (setWarningRepeatInterval)
                {
                    parameterNames.Add("WarningRepeatInterval");
                    parameterValues.Add(valueWarningRepeatInterval);
                }
                if (setWarningTitle)
                {
                    parameterNames.Add("WarningTitle");
                    parameterValues.Add(valueWarningTitle);
                }
                ReturnRecord status;
                CatalogRebootSchedule outputLiveObject;
                status = proxy.NewChbCatalogRebootSchedule(out outputLiveObject, SnapIn.Version, parameterNames.ToArray(), parameterValues.ToArray(), LoggingId);
                if (status.IsSuccess)
                {
                    TimeAdjustedWriteObject(new CatalogRebootSchedule[] { outputLiveObject });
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
