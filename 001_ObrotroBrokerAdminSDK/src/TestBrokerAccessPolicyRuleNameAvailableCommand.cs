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
    [OutputType(typeof(NameAvailability))]
    [Cmdlet(VerbsDiagnostic.Test, "BrokerAccessPolicyRuleNameAvailable")]
    public class TestBrokerAccessPolicyRuleNameAvailableCommand : CmdletBase
    {
        private List<string> names;

        [Parameter(ValueFromPipelineByPropertyName=true, ValueFromPipeline=true, Mandatory=true, Position=0)]
        [ValidateCharacters(@"")]
        [ValidateLength(1, 64)]
        public String[] Name
        {
            get;
            set;
        }

        #region Overrides for PSCmdlet

        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            names = new List<string>();
        }

        protected override void DoProcessRecord()
        {
            names.AddRange(Name ?? new string[]{});
        }
        #endregion


        protected override void EndProcessing()
        {
            CallProxy(null);
        }
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                bool[] availabilities;
                ReturnRecord errorRecord = proxy.TestChbAccessPolicyRuleNameAvailable(
                    out availabilities,
                    SnapIn.Version,
                    names.ToArray());
                if (errorRecord.IsSuccess)
                {
                    for (int index = 0; index < names.Count; index++)
                    {
                        WriteObject(new NameAvailability { Name = names[index], Available = availabilities[index] });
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
            catch (Exception exception)
            {
                PerformErrorAction(SdkErrorRecordForException(exception));
            }
            base.EndProcessing();
        }

    }
}
