using System;
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.Broker.Admin.SDK;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet("Remove", "BrokerUserZonePreference", DefaultParameterSetName = "ByUid")]    
      [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class RemoveBrokerUserZonePreferenceCommand : LoggingCmdletBase
    {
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
              protected override void DoProcessRecord()
        {
            CallProxy();

        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord returnValue = ReturnRecord.Success;
                string genOutputRelationship = null;
                SdkObjectReference genOutputRelationshipObject = null;
                string genOutputUids;
				
                List<string> extraParameterNames = new List<string>();
                List<object> extraParameterValues = new List<object>();

                if (InputObject != null)
                {
                    string[] inputUids = new string[InputObject.Length];
                    for(int index=0; index < InputObject.Length; index++)
                    {
                        inputUids[index] = InputObject[index].SID;
                    }
                    returnValue= proxy.RemoveChbUserZonePreferenceByUniqueId(out genOutputUids,SnapIn.Version,genOutputRelationship,genOutputRelationshipObject,inputUids,extraParameterNames.ToArray(),extraParameterValues.ToArray(),LoggingId);
                }
                else
                {
                returnValue= proxy.RemoveChbUserZonePreferenceByName(out genOutputUids,SnapIn.Version,genOutputRelationship,genOutputRelationshipObject,Name,extraParameterNames.ToArray(),extraParameterValues.ToArray(),LoggingId);
                }
                
                if (!returnValue.IsSuccess)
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
