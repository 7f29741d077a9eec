/*
 * Changes properties of existing app entitlement policy rules, chosen by rule objects or by name,
 * with one service set call per run. As in the create command, each setter records a set flag next
 * to its value. Here, though, every flag and value is passed positionally as a pair, so the
 * service receives the complete pair list with unbound properties flagged false. User arrays for
 * replacing, adding to and removing from the included and excluded lists are converted to SDK
 * object references before the call. Any rules the service returns are written to the pipeline.
 */
using System;
using System.Linq;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [OutputType(typeof(AppEntitlementPolicyRule))]
    [Cmdlet(VerbsCommon.Set, "BrokerAppEntitlementPolicyRule", DefaultParameterSetName = "ByUid")]
    public class SetBrokerAppEntitlementPolicyRuleCommand : LoggingCmdletBase
    {
        #region Private Parameter Members
        /// <summary>
        /// Each of the six User array parameters has its own value and flag. The add, remove and
        /// whole-list arrays are converted and sent as separate pairs, side by side in the same
        /// call.
        /// </summary>
        private User[] valueAddExcludedUsers;

        private bool setAddExcludedUsers;

        private User[] valueAddIncludedUsers;

        private bool setAddIncludedUsers;

        private string valueDescription;

        private bool setDescription;

        /// <summary>
        /// valueEnabled is always passed. When Enabled is unbound, this false default reaches the
        /// service paired with a false setEnabled flag.
        /// </summary>
        private bool valueEnabled = ((bool)(false));

        private bool setEnabled;

        private bool valueExcludedUserFilterEnabled = ((bool)(false));

        private bool setExcludedUserFilterEnabled;

        private User[] valueExcludedUsers;

        private bool setExcludedUsers;

        private bool valueIncludedUserFilterEnabled = ((bool)(false));

        private bool setIncludedUserFilterEnabled;

        private User[] valueIncludedUsers;

        private bool setIncludedUsers;

        private LeasingBehavior valueLeasingBehavior;

        private bool setLeasingBehavior;

        private User[] valueRemoveExcludedUsers;

        private bool setRemoveExcludedUsers;

        private User[] valueRemoveIncludedUsers;

        private bool setRemoveIncludedUsers;

        private SessionReconnection valueSessionReconnection;

        private bool setSessionReconnection;

        /// <summary>
        /// Starts as true and is sent as the silent argument. -PassThru sets it to false.
        /// </summary>
        private bool valSilent = true;
        #endregion

        #region Public Parameters
        /// <summary>
        /// ByUid is the default parameter set. With ValueFromPipeline, piped rule objects bind
        /// here.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByUid", Position = 1, ValueFromPipeline = true)]
        public AppEntitlementPolicyRule[] InputObject { get; set; }

        /// <summary>
        /// Name only selects which rules to change. The slot used for a new name is always sent as
        /// false and null below, so this command cannot rename a rule.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByName", Position = 1, ValueFromPipelineByPropertyName = true)]
        public String Name { get; set; }

        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru
        {
            get
            {
                return !valSilent;
            }
            set
            {
                valSilent = !value;
            }
        }

        /// <summary>
        /// Unlike the create command's parameters, the property parameters here do not bind by
        /// property name from the pipeline. Piped input therefore fills only InputObject or Name.
        /// </summary>
        [Parameter(Mandatory = false)]
        public User[] AddExcludedUsers
        {
            get
            {
                return valueAddExcludedUsers;
            }
            set
            {
                valueAddExcludedUsers = value;
                setAddExcludedUsers = true;
            }
        }

        [Parameter(Mandatory = false)]
        public User[] AddIncludedUsers
        {
            get
            {
                return valueAddIncludedUsers;
            }
            set
            {
                valueAddIncludedUsers = value;
                setAddIncludedUsers = true;
            }
        }

        /// <summary>
        /// Validated by its attributes during binding, before the setter raises setDescription.
        /// </summary>
        [Parameter(Mandatory = false)]
        [ValidateCharacters("")]
        [ValidateLengthAllowNull(0, 512)]
        public String Description
        {
            get
            {
                return valueDescription;
            }
            set
            {
                valueDescription = value;
                setDescription = true;
            }
        }

        [Parameter(Mandatory = false)]
        public Boolean Enabled
        {
            get
            {
                return valueEnabled;
            }
            set
            {
                valueEnabled = value;
                setEnabled = true;
            }
        }

        [Parameter(Mandatory = false)]
        public Boolean ExcludedUserFilterEnabled
        {
            get
            {
                return valueExcludedUserFilterEnabled;
            }
            set
            {
                valueExcludedUserFilterEnabled = value;
                setExcludedUserFilterEnabled = true;
            }
        }

        [Parameter(Mandatory = false)]
        public User[] ExcludedUsers
        {
            get
            {
                return valueExcludedUsers;
            }
            set
            {
                valueExcludedUsers = value;
                setExcludedUsers = true;
            }
        }

        [Parameter(Mandatory = false)]
        public Boolean IncludedUserFilterEnabled
        {
            get
            {
                return valueIncludedUserFilterEnabled;
            }
            set
            {
                valueIncludedUserFilterEnabled = value;
                setIncludedUserFilterEnabled = true;
            }
        }

        [Parameter(Mandatory = false)]
        public User[] IncludedUsers
        {
            get
            {
                return valueIncludedUsers;
            }
            set
            {
                valueIncludedUsers = value;
                setIncludedUsers = true;
            }
        }

        [Parameter(Mandatory = false)]
        public LeasingBehavior LeasingBehavior
        {
            get
            {
                return valueLeasingBehavior;
            }
            set
            {
                valueLeasingBehavior = value;
                setLeasingBehavior = true;
            }
        }

        [Parameter(Mandatory = false)]
        public User[] RemoveExcludedUsers
        {
            get
            {
                return valueRemoveExcludedUsers;
            }
            set
            {
                valueRemoveExcludedUsers = value;
                setRemoveExcludedUsers = true;
            }
        }

        [Parameter(Mandatory = false)]
        public User[] RemoveIncludedUsers
        {
            get
            {
                return valueRemoveIncludedUsers;
            }
            set
            {
                valueRemoveIncludedUsers = value;
                setRemoveIncludedUsers = true;
            }
        }

        [Parameter(Mandatory = false)]
        public SessionReconnection SessionReconnection
        {
            get
            {
                return valueSessionReconnection;
            }
            set
            {
                valueSessionReconnection = value;
                setSessionReconnection = true;
            }
        }
        #endregion

        #region Protected methods
        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }
        #endregion

        #region IServiceProxy members
        /// <summary>
        /// Both branches pass the same list of property pairs and differ only in the selector
        /// argument before valSilent: the Uid array or Name. An edit to the pair list has to be
        /// made in both calls and must keep the order of the service method's parameters.
        /// </summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord returnRecord = ReturnRecord.Success;
                AppEntitlementPolicyRule[] outputObject = null;
                Int32 outputRecordId;

                // ByUid is chosen whenever InputObject is bound. Otherwise Name is used.
                if (InputObject != null)
                {
                    // Gathers the Uids so that all rules in one InputObject array are updated in a
                    // single call. For example, three rules give a three-element Uid array.
                    Int32[] uids = new Int32[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        uids[i] = InputObject[i].Uid;
                    }
                    // Each property travels as a flag followed by a value. A null user array is
                    // sent as null next to its flag. A non-null array becomes an array of SDK
                    // object references through IReferenceableSdkObject. The false, null pair
                    // after valueLeasingBehavior is the slot that the rename command fills with
                    // NewName.
                    returnRecord = proxy.SetChbAppEntitlementPolicyRuleByUniqueId(out outputRecordId, out outputObject, SnapIn.Version, setAddExcludedUsers, valueAddExcludedUsers == null ? null : valueAddExcludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setAddIncludedUsers, valueAddIncludedUsers == null ? null : valueAddIncludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers == null ? null : valueExcludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers == null ? null : valueIncludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setLeasingBehavior, valueLeasingBehavior, false, null, setRemoveExcludedUsers, valueRemoveExcludedUsers == null ? null : valueRemoveExcludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setRemoveIncludedUsers, valueRemoveIncludedUsers == null ? null : valueRemoveIncludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setSessionReconnection, valueSessionReconnection, uids, valSilent, LoggingId);
                }
                else
                {
                    // Same pair list as the ByUid call, with Name in place of the Uid array.
                    returnRecord = proxy.SetChbAppEntitlementPolicyRuleByName(out outputRecordId, out outputObject, SnapIn.Version, setAddExcludedUsers, valueAddExcludedUsers == null ? null : valueAddExcludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setAddIncludedUsers, valueAddIncludedUsers == null ? null : valueAddIncludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers == null ? null : valueExcludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers == null ? null : valueIncludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setLeasingBehavior, valueLeasingBehavior, false, null, setRemoveExcludedUsers, valueRemoveExcludedUsers == null ? null : valueRemoveExcludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setRemoveIncludedUsers, valueRemoveIncludedUsers == null ? null : valueRemoveIncludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), setSessionReconnection, valueSessionReconnection, Name, valSilent, LoggingId);
                }

                if (returnRecord.IsSuccess)
                {
                    // A null result writes nothing. Otherwise WriteObject with true enumerates the
                    // array, so each updated rule becomes its own pipeline item.
                    if (outputObject != null)
                    {
                        this.WriteObject(outputObject, true);
                    }
                }
                else
                {
                    // A failed return record becomes an error record and goes to
                    // PerformErrorAction. No output is written in that case.
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (PipelineStoppedException)
            {
                // Rethrown so that a stopped pipeline ends the command instead of being caught as
                // an ordinary exception.
                throw;
            }
            catch (Exception e)
            {
                // Exceptions from the proxy call or from the user conversions in the argument list
                // are reported as SDK error records.
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
        #endregion
    }
}
