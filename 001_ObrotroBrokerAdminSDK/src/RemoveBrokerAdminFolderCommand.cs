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
    [Cmdlet(VerbsCommon.Remove, "BrokerAdminFolder", DefaultParameterSetName="ByUid")]
    public class RemoveBrokerAdminFolderCommand : LoggingCmdletBase
    {

        [Parameter(ParameterSetName="ByUid", ValueFromPipeline=true, Mandatory=true, Position=1)]
        public AdminFolder[] InputObject
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="ByName", ValueFromPipelineByPropertyName=true, Mandatory=true, Position=1)]
        public string Name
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
                string absolutePath = null;
                SdkObjectReference adminFolderRef = null;
                int outputSkip;

                var recursiveRemoveObjectNames = new List<string>();
                var recursiveRemoveObjectIds = new List<object>();


                if (InputObject != null)
                {
                    int[] uidInput = new int[InputObject.Length];
                    for (int index = 0; index < InputObject.Length; index++)
                    {
                        uidInput[index] = InputObject[index].Uid;
                    }

                    errorRecord = proxy.RemoveChbAdminFolderByUniqueId(
                        out outputSkip,
                        SnapIn.Version,
                        absolutePath,
                        adminFolderRef,
                        uidInput,
                        recursiveRemoveObjectNames.ToArray(),
                        recursiveRemoveObjectIds.ToArray(),
                        LoggingId);
                }
                else
                {
                    errorRecord = proxy.RemoveChbAdminFolderByName(
                        out outputSkip,
                        SnapIn.Version,
                        absolutePath,
                        adminFolderRef,
                        Name,
                        recursiveRemoveObjectNames.ToArray(),
                        recursiveRemoveObjectIds.ToArray(),
                        LoggingId);
                }


                if (!errorRecord.IsSuccess)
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
