using System;
using System.Collections.Generic;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(GpoFilter))]
    [Cmdlet(VerbsCommon.New, "BrokerGpoFilter")]
    public partial class NewBrokerGpoFilterCommand
    {
        private string valueFilterData;
        private bool setFilterData;
        private string valueFilterType;
        private bool setFilterType;
        private bool valueIsAllowed;
        private bool setIsAllowed;
        private bool valueIsEnabled;
        private bool setIsEnabled;
        private Guid valuePolicyGuid;
        private bool setPolicyGuid;

        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        private void TimeAdjustedWriteObject(GpoFilter[] objects)
        {
            foreach (GpoFilter item in objects)
            {
                WriteObject(item);
            }
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            List<string> outNames = null;

            List<object> outValues = null;

            try
            {
                outNames = new List<string>();
                outValues = new List<object>();

                if (this.setFilterData)
                {
                    outNames.Add("FilterData");
                    outValues.Add(valueFilterData);
                }

                if (this.setFilterType)
                {
                    outNames.Add("FilterType");
                    outValues.Add(valueFilterType);
                }

                if (this.setIsAllowed)
                {
                    outNames.Add("IsAllowed");
                    outValues.Add(valueIsAllowed);
                }

                if (this.setIsEnabled)
                {
                    outNames.Add("IsEnabled");
                    outValues.Add(valueIsEnabled);
                }

                if (this.setPolicyGuid)
                {
                    outNames.Add("PolicyGuid");
                    outValues.Add(valuePolicyGuid);
                }

                ReturnRecord returnRecord = proxy.NewChbGpoFilter(out GpoFilter sdkObject, SnapIn.Version, outNames.ToArray(), outValues.ToArray(), LoggingId);
                if (returnRecord.IsSuccess)
                {
                    TimeAdjustedWriteObject(new GpoFilter[] { sdkObject });
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                PerformErrorAction(SdkErrorRecordForException(ex));
            }
        }
    }
}
