using System;
using System.Management.Automation;
using System.Collections.Generic;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Cmdlet to remove session metadata from the Broker configuration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet(VerbsCommon.Remove, "BrokerSessionMetadata", DefaultParameterSetName = "ByUid")]
    public class RemoveBrokerSessionMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Alternative object to remove/update
        /// </summary>
        [Parameter(Position = 1,
            ValueFromPipeline = true,
            Mandatory = true,
            ParameterSetName = "ByUid")]
        public Session[]  InputObject { get; set; }

        /// <summary>
        /// Name of metadata to be removed
        /// </summary>
        [Parameter(Mandatory = true)]
        public string Name
        {
            get
            {
                return valueMetadataName;
            }
            set
            {
                valueMetadataName = value;
            }
        }
        private string valueMetadataName;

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

                Int64 count;
                List<Int64> uids = new List<Int64>();
                List<Guid> sessionKeys = new List<Guid>();
                if (InputObject != null)
                {
                    foreach (Session obj in InputObject)
                    {
                        if (obj.Uid != 0)
                        {
                            uids.Add(obj.Uid);
                        }
                        else
                        {
                          sessionKeys.Add(obj.SessionKey);
                        }
                    }
                }
                if (sessionKeys.Count > 0)
                {
                  foreach (Guid sessionKey in sessionKeys)
                  {
                    rec = proxy.RemoveChbSessionMetadataByName(out count, SnapIn.Version, valueMetadataName, sessionKey, LoggingId);
                    if (rec.IsSuccess == false)
                    {
                      break;
                    }
                  }
                }
                if (rec.IsSuccess && uids.Count > 0) // process all with UIDs as a group
                {
                  rec = proxy.RemoveChbSessionMetadataByUniqueId(out count, SnapIn.Version, valueMetadataName, uids.ToArray(), LoggingId);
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
