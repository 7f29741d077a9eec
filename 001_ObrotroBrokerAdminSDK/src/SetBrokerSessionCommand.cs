using Obrotro.DaasUtils.Extensions;

using System;
using System.CodeDom.Compiler;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Xml.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Set", "BrokerSession", DefaultParameterSetName = "ByUid")]
    [OutputType(new Type[] { typeof(Session) })]
    public class SetBrokerSessionCommand : LoggingCmdletBase
    {
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public Session[] InputObject { get; set; }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public Guid SessionKey { get; set; }

        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru
        {
            get
            {
                return !valSilent;
            }
            set
            {
                valSilent = !((bool)value);
            }
        }

        bool valSilent = true;

        [Parameter(Mandatory = false)]
        public bool Hidden { get => valueHidden; set { valueHidden = value; setHidden = true; } }
        private bool valueHidden = false;
        private bool setHidden = false;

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

                if (InputObject != null)
                {
                    long[] uids = new long[InputObject.Length];

                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        uids[i] = InputObject[i].Uid;
                    }

                    result = proxy.SetChbSessionByUniqueId(out returnCount, out chbSession, SnapIn.Version, setHidden, valueHidden, uids, valSilent, LoggingId);
                }
                else
                {
                    result = proxy.SetChbSessionByName(out returnCount, out chbSession, SnapIn.Version, setHidden, valueHidden, SessionKey, valSilent, LoggingId);
                }

                if (result.IsSuccess)
                {
                    if (chbSession != null)
                    {
                        foreach (var output in chbSession)
                        {
                            output.SessionStateChangeTime = output.SessionStateChangeTime.ToLocalTime();
                            output.AppStateLastChangeTime = output.AppStateLastChangeTime?.ToLocalTime();
                            output.BrokeringTime = output.BrokeringTime?.ToLocalTime();
                            output.EstablishmentTime = output.EstablishmentTime?.ToLocalTime();
                            output.IdleSince = output.IdleSince?.ToLocalTime();
                            output.StartTime = output.StartTime?.ToLocalTime();

                            WriteObject(output);
                        }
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
