/*
 * Creates one app entitlement policy rule through the broker admin service and writes the new rule
 * to the pipeline. Each parameter setter stores its value and raises a matching set flag, which
 * lets CallProxyLogic tell bound parameters apart from ones left at their defaults. CallProxyLogic
 * turns only the flagged parameters into two index-aligned lists of field names and values. It
 * converts user arrays into SDK object references and passes both lists in a single
 * NewChbAppEntitlementPolicyRule call. A failed return record or a thrown exception is handed to
 * PerformErrorAction, while a stopped pipeline is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Every parameter binds by property name from piped objects. An object that carries Name and
    /// DesktopGroupUid properties can therefore supply both mandatory values without further
    /// arguments.
    /// </summary>
    [OutputType(typeof(AppEntitlementPolicyRule))]
    [Cmdlet(VerbsCommon.New, "BrokerAppEntitlementPolicyRule")]
    public class NewBrokerAppEntitlementPolicyRuleCommand : LoggingCmdletBase
    {
        #region Private Parameter Members
        /// <summary>
        /// Each valueX field holds the bound argument, and its setX partner records that the setter
        /// ran. The flag, not the value, decides whether the field is sent, so an explicitly bound
        /// false or null is still sent.
        /// </summary>
        private String valueDescription;

        private bool setDescription;

        private Int32 valueDesktopGroupUid;

        private bool setDesktopGroupUid;

        /// <summary>
        /// The false default is never sent on its own, because setEnabled stays false unless the
        /// Enabled parameter is bound.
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

        private String valueName;

        private bool setName;

        private SessionReconnection valueSessionReconnection;

        private bool setSessionReconnection;
        #endregion

        #region Public Parameters
        /// <summary>
        /// Optional. PowerShell runs the validation attributes during parameter binding, before
        /// this setter stores the value and raises setDescription.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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

        /// <summary>
        /// Mandatory, so binding does not complete without it, and setDesktopGroupUid is true
        /// whenever the request is built.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public Int32 DesktopGroupUid
        {
            get
            {
                return valueDesktopGroupUid;
            }
            set
            {
                valueDesktopGroupUid = value;
                setDesktopGroupUid = true;
            }
        }

        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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

        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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

        /// <summary>
        /// Held here as User objects. They become SDK object references only when CallProxyLogic
        /// builds the request.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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

        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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

        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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

        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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

        /// <summary>
        /// Mandatory and positional. ValidateNotNullOrEmpty and ValidateLength reject empty names
        /// and names longer than 64 characters at binding time.
        /// </summary>
        [Parameter(Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [ValidateLength(1, 64)]
        [ValidateCharacters("")]
        public String Name
        {
            get
            {
                return valueName;
            }
            set
            {
                valueName = value;
                setName = true;
            }
        }

        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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
        /// <summary>
        /// Does no work of its own and passes null to CallProxy. The request is assembled in
        /// CallProxyLogic, which receives the service proxy.
        /// </summary>
        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }
        #endregion

        #region IServiceProxy members
        /// <summary>
        /// Builds the create request from the set flags. Fields are added in the fixed order below,
        /// not the order used on the command line, and each value sits at the same index as its
        /// field name. For -Name R1 -DesktopGroupUid 5, the call gets fields [DesktopGroupUid,
        /// Name] and values [5, R1].
        /// </summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            List<String> fields = null;
            List<Object> values = null;

            try
            {
                fields = new List<String>();
                values = new List<Object>();

                if (setDescription)
                {
                    fields.Add("Description");
                    values.Add(valueDescription);
                }
                if (setDesktopGroupUid)
                {
                    fields.Add("DesktopGroupUid");
                    values.Add(valueDesktopGroupUid);
                }
                if (setEnabled)
                {
                    fields.Add("Enabled");
                    values.Add(valueEnabled);
                }
                if (setExcludedUserFilterEnabled)
                {
                    fields.Add("ExcludedUserFilterEnabled");
                    values.Add(valueExcludedUserFilterEnabled);
                }
                if (setExcludedUsers)
                {
                    fields.Add("ExcludedUsers");
                    // A bound null array is sent as a null value for the field rather than
                    // skipped. Otherwise each User is cast to IReferenceableSdkObject and replaced
                    // by its generated reference. A cast or conversion that throws ends in the
                    // general catch below.
                    values.Add((valueExcludedUsers == null ? null : valueExcludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray()));
                }
                if (setIncludedUserFilterEnabled)
                {
                    fields.Add("IncludedUserFilterEnabled");
                    values.Add(valueIncludedUserFilterEnabled);
                }
                if (setIncludedUsers)
                {
                    fields.Add("IncludedUsers");
                    values.Add((valueIncludedUsers == null ? null : valueIncludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray()));
                }
                if (setLeasingBehavior)
                {
                    fields.Add("LeasingBehavior");
                    values.Add(valueLeasingBehavior);
                }
                if (setName)
                {
                    fields.Add("Name");
                    values.Add(valueName);
                }
                if (setSessionReconnection)
                {
                    fields.Add("SessionReconnection");
                    values.Add(valueSessionReconnection);
                }

                ReturnRecord returnRecord;
                AppEntitlementPolicyRule outputObject;
                // Sends the snap-in version, the field and value arrays and the logging id. The
                // new rule arrives through the out parameter and is used only when the return
                // record reports success.
                returnRecord = proxy.NewChbAppEntitlementPolicyRule(out outputObject, SnapIn.Version, fields.ToArray(), values.ToArray(), LoggingId);

                if (returnRecord.IsSuccess)
                {
                    // Wraps the single rule in an array for TimeAdjustedWriteObject, which writes
                    // each element as a separate pipeline item.
                    this.TimeAdjustedWriteObject(new AppEntitlementPolicyRule[] { outputObject });
                }
                else
                {
                    // A service-side failure is not thrown. It is turned into an error record
                    // built from the return record and passed to PerformErrorAction.
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (PipelineStoppedException)
            {
                // Rethrown so that a stopped pipeline ends the command instead of being turned
                // into an error record by the general catch below.
                throw;
            }
            catch (Exception e)
            {
                // Any other exception, including one from the proxy call or from user conversion,
                // becomes an SDK error record.
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }

        /// <summary>
        /// Writes each object as its own pipeline item, so the array itself never reaches the
        /// pipeline.
        /// </summary>
        private void TimeAdjustedWriteObject(AppEntitlementPolicyRule[] objects) { foreach (var o in objects) { this.WriteObject(o); } }
        #endregion
    }
}
