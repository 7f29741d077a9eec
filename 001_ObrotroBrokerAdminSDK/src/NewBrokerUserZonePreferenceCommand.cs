using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using Obrotro.Broker.Admin.SDK;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet("New", "BrokerUserZonePreference", DefaultParameterSetName = "ByAccountName")]    
      
    [OutputType(typeof(UserZonePreference))]  
      [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class NewBrokerUserZonePreferenceCommand : LoggingCmdletBase
    {
        private Guid valueHomeZoneUid;
        private bool setHomeZoneUid = false;
        [Parameter(
                    Mandatory = true,
                    ValueFromPipeline = false,
                    ValueFromPipelineByPropertyName = true
                )]               
        public Guid HomeZoneUid
        {
            get
            {
                return valueHomeZoneUid;
            }
            set
            {
                valueHomeZoneUid = value;
                setHomeZoneUid = true;
            }
        }
        private string valueName;
        private bool setName = false;
        [Parameter(
                    ParameterSetName = "ByAccountName",
                    Mandatory = true,
                    Position = 1,
                    ValueFromPipeline = false,
                    ValueFromPipelineByPropertyName = true
                )]               
        public string Name
        {
            get
            {
                return valueName;
            }
            set
            {
                valueName = value;
                setName = true;
            }
        }
        private string valueSID;
        private bool setSID = false;
        [Parameter(
                    ParameterSetName = "ByAccountSid",
                    Mandatory = true,
                    Position = 1,
                    ValueFromPipeline = false,
                    ValueFromPipelineByPropertyName = true
                )]               
        public string SID
        {
            get
            {
                return valueSID;
            }
            set
            {
                valueSID = value;
                setSID = true;
            }
        }
              protected override void DoProcessRecord()
        {
            CallProxy();

        }

        private void TimeAdjustedWriteObject(UserZonePreference[] objects)
        {
            foreach(UserZonePreference obj in objects)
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
                if (setHomeZoneUid)
                {
                    parameterNames.Add("HomeZoneUid");
                    parameterValues.Add(valueHomeZoneUid);
                }
                if (setName)
                {
                    parameterNames.Add("Name");
                    parameterValues.Add(valueName);
                }
                if (setSID)
                {
                    parameterNames.Add("SID");
                    parameterValues.Add(valueSID);
                }

                ReturnRecord returnValue;
                UserZonePreference output;
                returnValue = proxy.NewChbUserZonePreference(out output,SnapIn.Version,parameterNames.ToArray(),parameterValues.ToArray(),LoggingId);

                if(returnValue.IsSuccess)
                {
                    TimeAdjustedWriteObject(new UserZonePreference[]{output});
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnValue));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
