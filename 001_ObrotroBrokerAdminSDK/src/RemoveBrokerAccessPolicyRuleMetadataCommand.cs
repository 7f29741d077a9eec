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
    [Cmdlet(VerbsCommon.Remove, "BrokerAccessPolicyRuleMetadata", DefaultParameterSetName="ByUid")]
    public class RemoveBrokerAccessPolicyRuleMetadataCommand : LoggingCmdletBase
    {

        private string valueMetadataName;

        [Parameter(ParameterSetName="ByUid", ValueFromPipeline=true, Mandatory=true, Position=1)]
        public AccessPolicyRule[] InputObject
        {
            get;
            set;
        }

        [Parameter(Mandatory=true)]
        public string Name
        {
            get { return valueMetadataName; }
            set { valueMetadataName = value; }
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
                int accessPolicyRuleUid1;

                var accessPolicyRuleUids = new List<int>();
                var accessPolicyRuleNames = new List<string>();


                if (InputObject != null)
                {
                    foreach (var item in InputObject)
                    {
                        if (item.Uid != 0)
                        {
                            accessPolicyRuleUids.Add(item.Uid);
                        }
                        else
                        {
                            accessPolicyRuleNames.Add(item.Name);
                        }
                    }
                }


                foreach (var accessPolicyRuleName in accessPolicyRuleNames)
                {
                    errorRecord = proxy.RemoveChbAccessPolicyRuleMetadataByName(
                        out accessPolicyRuleUid1,
                        SnapIn.Version,
                        valueMetadataName,
                        accessPolicyRuleName,
                        LoggingId);

                    if (!errorRecord.IsSuccess) break;
                }


                if (errorRecord.IsSuccess && accessPolicyRuleUids.Count > 0)
                {
                    errorRecord = proxy.RemoveChbAccessPolicyRuleMetadataByUniqueId(
                        out accessPolicyRuleUid1,
                        SnapIn.Version,
                        valueMetadataName,
                        accessPolicyRuleUids.ToArray(),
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
