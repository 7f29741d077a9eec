using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Security.Authentication;
using System.Security.Authentication.ExtendedProtection;
using System.Security.Cryptography.X509Certificates;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(AdminFolder))]
    [Cmdlet(VerbsCommon.Set, "BrokerAdminFolderMetadata", DefaultParameterSetName="ByUid")]
    public class SetBrokerAdminFolderMetadataCommand : LoggingCmdletBase
    {

        [Parameter(ParameterSetName="ByUid", ValueFromPipeline=true, Mandatory=true, Position=1)]
        [Parameter(ParameterSetName="ByUidProperty", ValueFromPipelineByPropertyName=true, Mandatory=true, Position=1)]
        [Parameter(ParameterSetName="ByUidMap", ValueFromPipeline=true, ValueFromPipelineByPropertyName=true, Mandatory=true, Position=1)]
        public System.Int32 AdminFolderId
        {
            get;
            set;
        }

        [Parameter(ParameterSetName="ByInputObject", ValueFromPipeline=true, Mandatory=true, Position=1)]
        [Parameter(ParameterSetName="ByInputObjectMap", ValueFromPipeline=true, Mandatory=true, Position=1)]
        public AdminFolder[] InputObject
        {
            get;
            set;
        }

        [Parameter(ParameterSetName="ByName", ValueFromPipeline=true, ValueFromPipelineByPropertyName=true, Mandatory=true, Position=1)]
        [Parameter(ParameterSetName="ByNameMap", ValueFromPipeline=true, ValueFromPipelineByPropertyName=true, Mandatory=true, Position=1)]
        public System.String AdminFolderName
        {
            get;
            set;
        }

        [Parameter(Mandatory=false)]
        public SwitchParameter PassThru
        {
            get;
            set;
        }

        [Parameter(ParameterSetName="ByName", ValueFromPipelineByPropertyName=true, Mandatory=true)]
        [Parameter(ParameterSetName="ByUid", ValueFromPipelineByPropertyName=true, Mandatory=true)]
        [Parameter(ParameterSetName="ByUidProperty", ValueFromPipelineByPropertyName=true, Mandatory=true)]
        [Parameter(ParameterSetName="ByInputObject", ValueFromPipelineByPropertyName=true, Mandatory=true)]
        [ValidateCharacters(@"\/;:#.*?=<>|[]()""'`")]
        [ValidateLength(0, 64)]
        public System.String Name
        {
            get;
            set;
        }

        [Parameter(ParameterSetName="ByName", ValueFromPipelineByPropertyName=true, Mandatory=true)]
        [Parameter(ParameterSetName="ByUid", ValueFromPipelineByPropertyName=true, Mandatory=true)]
        [Parameter(ParameterSetName="ByUidProperty", ValueFromPipelineByPropertyName=true, Mandatory=true)]
        [Parameter(ParameterSetName="ByInputObject", ValueFromPipelineByPropertyName=true, Mandatory=true)]
        [ValidateLength(0, 1000)]
        public System.String Value
        {
            get;
            set;
        }

        [Parameter(ParameterSetName="ByNameMap", ValueFromPipeline=true, Mandatory=true)]
        [Parameter(ParameterSetName="ByUidMap", ValueFromPipeline=true, Mandatory=true)]
        [Parameter(ParameterSetName="ByInputObjectMap", ValueFromPipeline=true, Mandatory=true)]
        public System.Management.Automation.PSObject Map
        {
            get;
            set;
        }

        #region Overrides for PSCmdlet

        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord errorRecord = ReturnRecord.Success;
                AdminFolder[] returnData = null;
                int outputSkip;

                
                // Construct the metadata map parameter from either a PSObject
                // or the Name/Value parameters.
                Dictionary<string, string> metadataMap;
                if (Map == null)
                {
                    metadataMap = new Dictionary<string, string>();
                    metadataMap.Add(Name, Value);
                }
                else
                {
                    metadataMap = PSObjectToStringDictionaryConverter.Convert(Map);
                }
                

                int[] adminFolderUids = null;
                if (InputObject != null)
                {
                    adminFolderUids = new int[InputObject.Length];
                    for (int index = 0; index < InputObject.Length; index++)
                    {
                        adminFolderUids[index] = InputObject[index].Uid;
                    }
                }
                else if (AdminFolderId != 0)
                {
                    adminFolderUids = new int[] { AdminFolderId };
                }


                if (adminFolderUids == null)
                {
                    errorRecord = proxy.SetChbAdminFolderMetadataByName(
                        out outputSkip,
                        out returnData,
                        SnapIn.Version,
                        metadataMap,
                        AdminFolderName,
                        !(bool) PassThru,
                        LoggingId);
                }
                else
                {
                    errorRecord = proxy.SetChbAdminFolderMetadataByUniqueId(
                        out outputSkip,
                        out returnData,
                        SnapIn.Version,
                        metadataMap,
                        adminFolderUids,
                        !(bool) PassThru,
                        LoggingId);
                }

                if (errorRecord.IsSuccess)
                {
                    if (returnData != null)
                    {
                        WriteObject(returnData, true);
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(errorRecord));
                }
            }
            catch (PipelineStoppedException)
            {
                // Rethrow so the pipeline notices that we've been stopped
                throw;
            }
            catch (System.Exception exception)
            {
                PerformErrorAction(SdkErrorRecordForException(exception));
            }
        }
        #endregion

    }
}
