using System;
using System.Management.Automation;
using System.Collections.Generic;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Cmdlet to remove @ref Obrotro.Broker.Admin.SDK.SessionLinger from the Broker configuration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet(VerbsCommon.Remove, "BrokerSessionLinger", DefaultParameterSetName = "ByUid")]
    public class RemoveBrokerSessionLingerCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Alternative object to remove/update
        /// </summary>
        [Parameter(Position = 1,
            ValueFromPipeline = true,
            Mandatory = true,
            ParameterSetName = "ByUid")]
        public SessionLinger[]  InputObject { get; set; }

        /// <summary>
        /// Name of associated DesktopGroup
        /// </summary>
        [Parameter(Position=1,
            ValueFromPipelineByPropertyName = true,
            Mandatory=true,
            ParameterSetName = "ByName")]
        public string DesktopGroupName
        {get; set;}

        /// <summary>
        /// Perform the removal.
        /// </summary>
        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        /// <summary>
        /// Perform the removal.
        /// </summary>
        /// <param name="proxy">
        /// The BrokerServices interface to use.
        /// </param>
        protected override void CallProxyLogic(Obrotro.Broker.Admin.SDK.IBrokerAdminService proxy)
        {
            try
            {
                Obrotro.Broker.Admin.SDK.ReturnRecord rec = ReturnRecord.Success;


                string xsiType = null;
                 Obrotro.Broker.Admin.SDK.SdkObjectReference xsiRefs = null;

                Int32 count;
                List<string> varNamesList = new List<string>();
                List<object> varValuesList = new List<object>();
                if (InputObject != null)
                {
                    int[] uids = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        uids[i] = InputObject[i].DesktopGroupUid;
                    }

                    rec = proxy.RemoveChbSessionLingerByUniqueId(
                        out count,
                        SnapIn.Version,
                        xsiType,
                        xsiRefs,
                        uids,
                        varNamesList.ToArray(),
                        varValuesList.ToArray(),
                        LoggingId);
            }
            else
            {
                rec = proxy.RemoveChbSessionLingerByName(
                        out count,
                        SnapIn.Version,
                        xsiType,
                        xsiRefs,
                        DesktopGroupName,
                        varNamesList.ToArray(),
                        varValuesList.ToArray(),
                        LoggingId);
            }

                if (!rec.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(rec));
                }

            }
            catch (System.Management.Automation.PipelineStoppedException)
            {
                throw;
            }
            catch (System.Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
