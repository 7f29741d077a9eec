/*
 * Checks a batch of candidate rule names with the broker admin service and writes one availability
 * result per name. BeginProcessing creates the list, and DoProcessRecord adds the names from each
 * record to it. EndProcessing sends the whole list in a single service call. Each result is paired
 * with a name by its position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;


namespace Obrotro.Broker.Admin.SDK
{
    [OutputType(typeof(NameAvailability))]
    [Cmdlet(VerbsDiagnostic.Test, "BrokerAppEntitlementPolicyRuleNameAvailable")]
    public class TestBrokerAppEntitlementPolicyRuleNameAvailableCommand : CmdletBase
    {
        #region Public Parameters
        [Parameter(Mandatory = true, Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateCharacters("")]
        [ValidateLength(1, 64)]
        public String[] Name { get; set; }
        #endregion

        #region Protected methods.
        protected override void BeginProcessing()
        {
            base.BeginProcessing();

            // Created here because DoProcessRecord appends to it and CallProxyLogic reads it once
            // all input is in.
            names = new List<String>();
        }

        protected override void DoProcessRecord()
        {
            // A null Name adds nothing. Each call appends, so piping "a" and then "b" leaves [a,
            // b].
            names.AddRange(Name ?? new string[] {});
        }

        protected override void EndProcessing()
        {
            CallProxy(null);
        }
        #endregion

        #region IServiceProxy members
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                Boolean[] outputObject;
                // All collected names go in one request, and one Boolean per name comes back
                // through the out array.
                ReturnRecord returnRecord = proxy.TestChbAppEntitlementPolicyRuleNameAvailable(out outputObject, SnapIn.Version, names.ToArray());
                if (returnRecord.IsSuccess)
                {
                    // Relies on outputObject matching names index for index. For example, names
                    // [a, b] with results [true, false] produce a as available and b as
                    // unavailable.
                    for (int i = 0; i < names.Count; ++i)
                    {
                        WriteObject(new NameAvailability
                        {
                            Name = names[i],
                            Available = outputObject[i]
                        });
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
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

            // Runs after success and after handled failures. It is skipped when
            // PipelineStoppedException is rethrown.
            base.EndProcessing();
        }

        private List<String> names;
        #endregion
    }
}
