namespace Obrotro.Host.Sdk.Cmdlets.DataStore.Commands
{
    using System.Management.Automation;
    using System.ServiceModel;

    using Obrotro.Fma.Sdk.Utilities.Service;
    using Obrotro.Host.Sdk.Utility;

    /// <summary>
    /// This commandlet is used to Set the configuration for DB connection
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "HypDBConnection", DefaultParameterSetName = "DB Connections")]
    [OutputType(typeof(ServiceStatus))]
    public class SetHypDBConnectionCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Non-null only when the V2 connection failed and the V1 client was created; Process uses
        /// it to choose the call path.
        /// </summary>
        private V1.SdkHostingUnitServiceV1Client clientV1;

        /// <summary>
        /// Gets or sets the DB Connection string to be used.
        /// </summary>
        [AllowNull]
        [Parameter(Mandatory = true, Position = 1)]
        public string DBConnection { get; set; }

        protected override ReturnRecord Process()
        {
            ServiceStatus status;
            System.Collections.Generic.Dictionary<string, string> additionalInfo;
            ReturnRecord record;
            // V1 path: its record is converted to V2, and its status is mapped by enum name, which
            // throws if V2 has no member with the same name.
            if (this.clientV1 != null)
            {
                V1.ServiceStatus statusV1;
                record = V1.ReturnRecord.ConvertToV2(this.ProxyV1.ConfigureDBConnection(out statusV1, this.DBConnection));
                status = (ServiceStatus)System.Enum.Parse(typeof(ServiceStatus), statusV1.ToString());
                // V1 gives no additional info, so null is passed on to ServiceStatusInfo.
                additionalInfo = null;
            }
            else
            {
                // Only the V2 call passes the LoggingId.
                record = this.Proxy.SetDBConnection(out status, out additionalInfo, this.DBConnection, null, this.LoggingId);
            }

            if (record.IsSuccess)
            {
                this.WriteObject(new ServiceStatusInfo(status.ToString(), additionalInfo));
            }

            return record;
        }

        /// <summary>
        ///     Gets the V1 Proxy.
        /// </summary>
        protected V1.ISdkHostingUnitServiceV1 ProxyV1
        {
            get
            {
                return this.clientV1;
            }
        }

        /// <summary>
        /// Try to open a connection to the back-end using the binding and
        /// URL specified. It doesn't explicitly close the session since
        /// the connection will be closed when the cmdlet object is released.
        /// </summary>
        /// <param name="terminateOnFailure">
        /// A value indicating whether to call 'ThrowTerminatingError' on
        /// a connection failure.
        /// </param>
        /// <returns>A value indicating whether a V2 connection was opened or the V1 client was created.</returns>
        protected override bool OpenConnection(bool terminateOnFailure)
        {
            // Figure out which client to use: V1 or V2
            bool openedV2 = base.OpenConnection(false);
            if (!openedV2)
            {
                // The SdkHostingServiceV2Client couldn't be opened, continue
                // processing this cmdlet using the SdkHostingUnitServiceV1Client
                try
                {
                    this.clientV1 = new V1.SdkHostingUnitServiceV1Client(this.AdminAddress, this.AdminBinding);
                }
                catch (AdminConnectionException ex)
                {
                    this.ThrowTerminatingError(ErrorRecordGenerator(ex));
                }
                catch (CommunicationException ex)
                {
                    // A CommunicationException is only reported when termination was requested;
                    // otherwise clientV1 stays null and false is returned.
                    if (terminateOnFailure)
                    {
                        this.HandleConnectionException(ex);
                    }
                }
                catch (System.Exception ex)
                {
                    this.HandleConnectionException(ex);
                }
            }

            // The result reports whether either the V2 connection or the V1 client is available.
            return openedV2 || this.clientV1 != null;
        }
    }
}
