using System;
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.Broker.Admin.SDK;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet("Remove", "BrokerUser", DefaultParameterSetName = "ByUid")]    
      [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class RemoveBrokerUserCommand : LoggingCmdletBase
    {
        [Parameter(
                    ParameterSetName = "ByUid",
                    Mandatory = true,
                    Position = 1,
                    ValueFromPipeline = true
                )]               
        public User[] InputObject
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
        private ApplicationGroup valueApplicationGroup;
        private bool setApplicationGroup = false;
        [Parameter(
                    Mandatory = false,
                    ValueFromPipeline = true
                )]               
        public ApplicationGroup ApplicationGroup
        {
            get
            {
                return valueApplicationGroup;
            }
            set
            {
                valueApplicationGroup = value;
                setApplicationGroup = true;
            }
        }
        private Application valueApplication;
        private bool setApplication = false;
        [Parameter(
                    Mandatory = false,
                    ValueFromPipeline = true
                )]               
        public Application Application
        {
            get
            {
                return valueApplication;
            }
            set
            {
                valueApplication = value;
                setApplication = true;
            }
        }
        private SessionLinger valueSessionLinger;
        private bool setSessionLinger = false;
        [Parameter(
                    Mandatory = false,
                    ValueFromPipeline = true
                )]               
        public SessionLinger SessionLinger
        {
            get
            {
                return valueSessionLinger;
            }
            set
            {
                valueSessionLinger = value;
                setSessionLinger = true;
            }
        }
        private SessionPreLaunch valueSessionPreLaunch;
        private bool setSessionPreLaunch = false;
        [Parameter(
                    Mandatory = false,
                    ValueFromPipeline = true
                )]               
        public SessionPreLaunch SessionPreLaunch
        {
            get
            {
                return valueSessionPreLaunch;
            }
            set
            {
                valueSessionPreLaunch = value;
                setSessionPreLaunch = true;
            }
        }
        private Machine valueMachine;
        private bool setMachine = false;
        [Parameter(
                    Mandatory = false,
                    ValueFromPipeline = true
                )]               
        public Machine Machine
        {
            get
            {
                return valueMachine;
            }
            set
            {
                valueMachine = value;
                setMachine = true;
            }
        }
        private PrivateDesktop valuePrivateDesktop;
        private bool setPrivateDesktop = false;
        [Parameter(
                    Mandatory = false,
                    ValueFromPipeline = true
                )]               
        public PrivateDesktop PrivateDesktop
        {
            get
            {
                return valuePrivateDesktop;
            }
            set
            {
                valuePrivateDesktop = value;
                setPrivateDesktop = true;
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
                string genOutputRelationship = null;
                SdkObjectReference genOutputRelationshipObject = null;
                string genOutputUids;
				
                List<string> extraParameterNames = new List<string>();
                List<object> extraParameterValues = new List<object>();

                if (setApplicationGroup)
                {
                    if ( genOutputRelationship != null )
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument));
                    }
                    genOutputRelationship= "ApplicationGroupUser";
                     genOutputRelationshipObject = (valueApplicationGroup == null) ? null : valueApplicationGroup.GenSdkObjectReference();
 
                }
                if (setApplication)
                {
                    if ( genOutputRelationship != null )
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument));
                    }
                    genOutputRelationship= "ApplicationUser";
                     genOutputRelationshipObject = (valueApplication == null) ? null : valueApplication.GenSdkObjectReference();
 
                }
                if (setSessionLinger)
                {
                    if ( genOutputRelationship != null )
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument));
                    }
                    genOutputRelationship= "SessionLingerUser";
                     genOutputRelationshipObject = (valueSessionLinger == null) ? null : valueSessionLinger.GenSdkObjectReference();
 
                }
                if (setSessionPreLaunch)
                {
                    if ( genOutputRelationship != null )
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument));
                    }
                    genOutputRelationship= "SessionPreLaunchUser";
                     genOutputRelationshipObject = (valueSessionPreLaunch == null) ? null : valueSessionPreLaunch.GenSdkObjectReference();
 
                }
                if (setMachine)
                {
                    if ( genOutputRelationship != null )
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument));
                    }
                    genOutputRelationship= "UserMachine";
                     genOutputRelationshipObject = (valueMachine == null) ? null : valueMachine.GenSdkObjectReference();
 
                }
                if (setPrivateDesktop)
                {
                    if ( genOutputRelationship != null )
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument));
                    }
                    genOutputRelationship= "UserPrivateDesktop";
                     genOutputRelationshipObject = (valuePrivateDesktop == null) ? null : valuePrivateDesktop.GenSdkObjectReference();
 
                }
                if ( genOutputRelationship == null )
                {
                    ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.NoRelationshipSpecified, ErrorCategory.InvalidArgument));
                }

                if (InputObject != null)
                {
                    string[] inputUids = new string[InputObject.Length];
                    for(int index=0; index < InputObject.Length; index++)
                    {
                        inputUids[index] = InputObject[index].SID;
                    }
                    returnValue= proxy.RemoveChbUserByUniqueId(out genOutputUids,SnapIn.Version,genOutputRelationship,genOutputRelationshipObject,inputUids,extraParameterNames.ToArray(),extraParameterValues.ToArray(),LoggingId);
                }
                else
                {
                returnValue= proxy.RemoveChbUserByName(out genOutputUids,SnapIn.Version,genOutputRelationship,genOutputRelationshipObject,Name,extraParameterNames.ToArray(),extraParameterValues.ToArray(),LoggingId);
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
