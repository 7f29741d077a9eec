using System;
using System.Management.Automation;
using Obrotro.Broker.Admin.SDK;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet("Set", "BrokerUserZonePreference", DefaultParameterSetName = "ByUid")]    
      
    [OutputType(typeof(UserZonePreference))]  
      [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class SetBrokerUserZonePreferenceCommand : LoggingCmdletBase
    {
        private bool valSilent = true;
        [Parameter(
                    ParameterSetName = "ByUid",
                    Mandatory = true,
                    Position = 1,
                    ValueFromPipeline = true
                )]               
        public UserZonePreference[] InputObject
        {
            get;
            set;
        }
        [Parameter(
                    ParameterSetName = "ByName",
                    Mandatory = true,
                    Position = 1,
                    ValueFromPipelineByPropertyName = true
                )]               
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// If PassThru is passed then the object will be returned, otherwise the object won't be returned.
        /// </summary>
        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru
        {
            get
            {
                return new SwitchParameter(!valSilent);
            }
            set
            {
                valSilent = !(bool)value;
            }
        }
        private Guid valueHomeZoneUid;
        private bool setHomeZoneUid = false;
        [Parameter(
                    Mandatory = false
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
              protected override void DoProcessRecord()
        {
            CallProxy();

        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord returnValue = ReturnRecord.Success;
                 UserZonePreference[] outputUserZonePreference = null;
                 string outputUids;
				
                if (InputObject != null)
                {
                    string[] inputUids = new string[InputObject.Length];
                    for(int index=0; index < InputObject.Length; index++)
                    {
                        inputUids[index] = InputObject[index].SID;
                    }
                    returnValue= proxy.SetChbUserZonePreferenceByUniqueId(out outputUids,out outputUserZonePreference,SnapIn.Version,setHomeZoneUid,valueHomeZoneUid,inputUids,valSilent,LoggingId);
                }
                else
                {
                returnValue= proxy.SetChbUserZonePreferenceByName(out outputUids,out outputUserZonePreference,SnapIn.Version,setHomeZoneUid,valueHomeZoneUid,Name,valSilent,LoggingId);
                }
                
                if (returnValue.IsSuccess)
                {
                    if(outputUserZonePreference != null)
                    {
                        WriteObject(outputUserZonePreference,true);
                    }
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
