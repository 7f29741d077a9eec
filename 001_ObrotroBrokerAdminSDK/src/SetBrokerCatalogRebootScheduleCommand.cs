using System;
using System.CodeDom.Compiler;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>Modifies the indicated object(s).</summary>
    [OutputType(typeof(CatalogRebootSchedule))]
    [Cmdlet(VerbsCommon.Set, "BrokerCatalogRebootSchedule", DefaultParameterSetName = "ByUid")]
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class SetBrokerCatalogRebootScheduleCommand : LoggingCmdletBase
    {
        #region Generic cmdlet parameters

        /// <summary>Objects to be modified.</summary>
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public CatalogRebootSchedule[] InputObject { get; set; }

        /// <summary>Objects to be modified.
        /// This version uses the Name since the UID may not be known</summary>
        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public string Name { get; set; }


        /// <summary>
        /// If PassThru is set, then we will return the objects that were modified. Otherwise nothing.
        /// </summary>
        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru
        {
            get { return !valSilent; }
            set { valSilent = !value; }
        }

        #endregion

        #region Input properties

        /// <summary>The description of the new reboot cycle.</summary>
        [Parameter(Mandatory = false)]
        [ValidateCharacters("")]
        [ValidateLengthAllowNull(0,512)]
        public string Description
        {
            get { return valueDescription; }
            set
            {
                valueDescription = value;
                setDescription = true;
            }
        }
        private string valueDescription;
        private bool setDescription = false;

        /// <summary>Whether the reboot cycle is enabled or disabled.</summary>
        [Parameter(Mandatory = false)]
        public bool Enabled
        {
            get { return valueEnabled; }
            set
            {
                valueEnabled = value;
                setEnabled = true;
            }
        }
        private bool valueEnabled;
        private bool setEnabled = false;

        /// <summary>The maximum number of minutes of overtime that this VM may start up outside of its normal start time.</summary>
        [Parameter(Mandatory = false)]
        [ValidateRange(0, Int32.MaxValue)]
        public int MaxOvertimeStartMins
        {
            get { return valueMaxOvertimeStartMins; }
            set
            {
                valueMaxOvertimeStartMins = value;
                setMaxOvertimeStartMins = true;
            }
        }
        private int valueMaxOvertimeStartMins;
        private bool setMaxOvertimeStartMins = false;

        /// <summary>The number of minutes after users receive the warning message until the VMs in this reboot cycle are restarted. If no actions are to be performed, then this value is ignored.</summary>
        [Parameter(Mandatory = false)]
        public int RebootDuration
        {
            get { return valueRebootDuration; }
            set
            {
                valueRebootDuration = value;
                setRebootDuration = true;
            }
        }
        private int valueRebootDuration;
        private bool setRebootDuration = false;

        /// <summary>The date that this schedule becomes active.</summary>
        [Parameter(Mandatory = false)]
        public string StartDate
        {
            get { return valueStartDate; }
            set
            {
                valueStartDate = value;
                setStartDate = true;
            }
        }
        private string valueStartDate;
        private bool setStartDate = false;

        /// <summary>The time that this schedule runs.</summary>
        [Parameter(Mandatory = false)]
        public TimeSpan StartTime
        {
            get { return valueStartTime; }
            set
            {
                valueStartTime = value;
                setStartTime = true;
            }
        }
        private TimeSpan valueStartTime;
        private bool setStartTime = false;

        /// <summary>The number of minutes that the users will receive the warning until the VMs are restarted.</summary>
        [Parameter(Mandatory = false)]
        public int WarningDuration
        {
            get { return valueWarningDuration; }
            set
            {
                valueWarningDuration = value;
                setWarningDuration = true;
            }
        }
        private int valueWarningDuration;
        private bool setWarningDuration = false;

        /// <summary>The message that the users will receive through the reboot notification service. If no actions are performed, then this message can be NULL and ignored.</summary>
        [Parameter(Mandatory = false)]
        [ValidateLengthAllowNull(0,512)]
        public string WarningMessage
        {
            get { return valueWarningMessage; }
            set
            {
                valueWarningMessage = value;
                setWarningMessage = true;
            }
        }
        private string valueWarningMessage;
        private bool setWarningMessage = false;

        /// <summary>The interval at which the warning messages are delivered to the users.</summary>
        [Parameter(Mandatory = false)]
        public int WarningRepeatInterval
        {
            get { return valueWarningRepeatInterval; }
            set
            {
                valueWarningRepeatInterval = value;
                setWarningRepeatInterval = true;
            }
        }
        private int valueWarningRepeatInterval;
        private bool setWarningRepeatInterval = false;

        /// <summary>The title of the warning message that the users will receive through the reboot notification service. If no actions are performed, then this title can be NULL and ignored.</summary>
        [Parameter(Mandatory = false)]
        [ValidateLengthAllowNull(0,64)]
        public string WarningTitle
        {
            get { return valueWarningTitle; }
            set
            {
                valueWarningTitle = value;
                setWarningTitle = true;
            }
        }
        private string valueWarningTitle;
        private bool setWarningTitle = false;

        #endregion

        /// <summary>Logic performed when the command is called without a proxy.</summary>
        protected override void DoProcessRecord()
        {
            this.CallProxy(null);
        }

        /// <summary>Logic performed when the command is called with a proxy.</summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord rr = ReturnRecord.Success;
                CatalogRebootSchedule[] returnObject = null;

                if (InputObject != null)
                {
                    int[] passUniqueIds = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        passUniqueIds[i] = InputObject[i].Uid;
                    }
                        rr = proxy.SetChbCatalogRebootScheduleByUniqueId(out int requestId, out returnObject, SnapIn.Version, setDescription, valueDescription, setEnabled, valueEnabled, setMaxOvertimeStartMins, valueMaxOvertimeStartMins, false, null, setRebootDuration, valueRebootDuration, setStartDate, valueStartDate, setStartTime, valueStartTime, setWarningDuration, valueWarningDuration, setWarningMessage, valueWarningMessage, setWarningRepeatInterval, valueWarningRepeatInterval, setWarningTitle, valueWarningTitle, passUniqueIds, this.valSilent, this.LoggingId);
                }
                else
                {
                    rr = proxy.SetChbCatalogRebootScheduleByName(out int requestId, out returnObject, SnapIn.Version, setDescription, valueDescription, setEnabled, valueEnabled, setMaxOvertimeStartMins, valueMaxOvertimeStartMins, false, null, setRebootDuration, valueRebootDuration, setStartDate, valueStartDate, setStartTime, valueStartTime, setWarningDuration, valueWarningDuration, setWarningMessage, valueWarningMessage, setWarningRepeatInterval, valueWarningRepeatInterval, setWarningTitle, valueWarningTitle, Name, this.valSilent, this.LoggingId);
                }

                if (rr.IsSuccess)
                {
                    if (returnObject != null)
                    {
                        WriteObject(returnObject, true);
                    }
                }
                else
                {
                    PerformErrorAction(this.ErrorRecordForReturnRecord(rr));
                }
            }
            catch (PipelineStoppedException) { throw; }
            catch (Exception se)
            {
                PerformErrorAction(SdkErrorRecordForException(se));
            }
        }

        private bool valSilent = true;
    } // end Cmdlet
} // end NameSpace
