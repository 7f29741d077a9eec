using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Management.Automation;
using System.ServiceModel;
using Obrotro.Broker.Admin.SDK.Utility;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    ///  Checks names for availability without attempting to reserve them.
    /// </summary>
    [Cmdlet(VerbsDiagnostic.Test,"BrokerMachineNameAvailable")]
    [OutputType( typeof(NameAvailability) )]
    [GeneratedCode( @"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll" , "7.42.0.0")]
    public class TestBrokerMachineNameAvailableCommand : CmdletBase
    {
        #region Input parameters

        [Parameter(Mandatory=true,Position=0,ValueFromPipeline=true,ValueFromPipelineByPropertyName=true)]
        public String[] MachineName { get; set; }

        #endregion



        #region Cmdlet code for interacting with the service

        private List<string> names;


        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            names = new List<string>();
        }

        protected override void DoProcessRecord()
        {
            names.AddRange(MachineName ?? new string[]{});
        }

        protected override void EndProcessing()
        {
            base.CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                bool[] outparam_is_name_avail;
                ReturnRecord rec = proxy.TestChbMachineNameAvailable(out outparam_is_name_avail,SnapIn.Version,names.ToArray());
        
                if (rec.IsSuccess)
                {
                    for (int i = 0; i < names.Count; i++)
                    {
                        // write output object
                        WriteObject(new NameAvailability { Name = names[i], Available = outparam_is_name_avail[i] });
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(rec));
                }
            }
            catch(PipelineStoppedException) { throw; }
            catch(Exception exception)
            {
                PerformErrorAction(SdkErrorRecordForException(exception));
            }
            base.EndProcessing();
        }

        #endregion
    }
}
