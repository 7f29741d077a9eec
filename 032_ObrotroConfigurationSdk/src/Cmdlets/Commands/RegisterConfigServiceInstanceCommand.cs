/*
 * Registers one or more service instances with the server and writes back each instance the server
 * returns. In the default ByServiceInstance set the instances arrive as an array, possibly piped
 * in. In the ByServiceAccount and ByServiceAccountSid sets the individual parameters are bound
 * instead, and Process assembles a single instance from them. Each non-null instance goes through
 * one proxy call that shares the command's LoggingId. The loop stops at the first failure, whose
 * record the base ProcessRecord raises as a terminating error.
 */
using System;
using System.Management.Automation;
using Obrotro.Configuration.Sdk.Utility;

namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    using Obrotro.Configuration.Sdk.Cmdlets.Registration.Commands;

    /// <summary>
    /// When the arguments cannot tell the sets apart, PowerShell falls back to the array form. The
    /// two account sets differ only in whether ServiceAccount or ServiceAccountSid is required.
    /// </summary>
    [Cmdlet(VerbsLifecycle.Register, "ConfigServiceInstance", DefaultParameterSetName = "ByServiceInstance")]
    [OutputTypeAttribute(typeof(ServiceInstance))]
    public class RegisterConfigServiceInstanceCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the ServiceGroupUid.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccount")]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccountSid")]
        [ValidateNotNull]
        [StringToGuidConverter]
        public Guid ServiceGroupUid { get; set; }

        /// <summary>
        /// Gets or sets the ServiceGroupName.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccount")]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccountSid")]
        [ValidateLength(1, 64)]
        [ValidateCharacters(@"\/;:#.*?=<>|[]()""'")]
        public string ServiceGroupName { get; set; }

        /// <summary>
        /// Gets or sets the ServiceType.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccount")]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccountSid")]
        [ValidateLength(1, 64)]
        public string ServiceType { get; set; }

        /// <summary>
        /// Gets or sets the Address.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccount")]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccountSid")]
        [ValidateLength(1, 500)]
        public string Address { get; set; }

        /// <summary>
        /// Gets or sets the Binding.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccount")]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccountSid")]
        [ValidateLength(1, 64)]
        public string Binding { get; set; }

        /// <summary>
        /// Gets or sets the Version.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccount")]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccountSid")]
        [ValidateRange(1, Int32.MaxValue)]
        public int Version { get; set; }

        /// <summary>
        /// Gets or sets the ServiceAccount.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccount")]
        public string ServiceAccount { get; set; }

        /// <summary>
        /// Gets or sets the ServiceAccountSid.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccountSid")]
        public string ServiceAccountSid { get; set; }

        /// <summary>
        /// Gets or sets the InterfaceType.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccount")]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccountSid")]
        [ValidateLength(1, 64)]
        public string InterfaceType { get; set; }

        /// <summary>
        /// Gets or sets the loggingId.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccount")]
        [Parameter(ValueFromPipelineByPropertyName = true, ParameterSetName = "ByServiceAccountSid")]
        [Parameter(ValueFromPipeline = true, ParameterSetName = "ByServiceInstance")]
        public Guid? LoggingId { get; set; }

        /// <summary>
        /// Gets or sets the service instance.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByServiceInstance")]
        [PSObjectToServiceInstanceConverter]
        public ServiceInstance[] ServiceInstance { get; set; }

        /// <summary>
        /// Attempts to register a new ServiceInstance.
        /// </summary>
        /// <returns> The result of the operation.</returns>
        protected override ReturnRecord Process()
        {
            // Starting from Success means an empty array, or one holding only nulls, completes
            // without error and without output.
            var result = ReturnRecord.CreateRecord(ReturnCode.Success);

            var instances = this.ServiceInstance;
            // ServiceInstance is bound only in the ByServiceInstance set, so null here means one
            // of the account sets was used.
            if (instances == null)
            {
                // Only one of ServiceAccount and ServiceAccountSid is bound per set, so the other
                // is null in the built instance. Version has already been checked to be at least
                // 1.
                var si = new ServiceInstance
                {
                    ServiceGroupUid = this.ServiceGroupUid,
                    ServiceGroupName = this.ServiceGroupName,
                    ServiceType = this.ServiceType,
                    Address = this.Address,
                    Binding = this.Binding,
                    Version = this.Version,
                    ServiceAccount = this.ServiceAccount,
                    ServiceAccountSid = this.ServiceAccountSid,
                    InterfaceType = this.InterfaceType
                };

                instances = new[] { si };
            }

            // Instances are registered in array order. With two entries where the second fails,
            // the first is already registered and written, and it is not rolled back here.
            foreach (ServiceInstance item in instances)
            {
                // Null array elements are skipped without changing result.
                if (item != null)
                {
                    ServiceInstance newServiceInstance;
                    // Every field comes from the instance itself except LoggingId, which comes
                    // from the command, so all instances in one call share it.
                    result = this.Proxy.NewServiceInstance(
                                                            out newServiceInstance,
                                                            item.ServiceGroupUid,
                                                            item.ServiceGroupName,
                                                            item.ServiceType,
                                                            item.Address,
                                                            item.Binding,
                                                            item.Version,
                                                            item.ServiceAccount,
                                                            item.ServiceAccountSid,
                                                            item.InterfaceType,
                                                            this.LoggingId);

                    if (!result.IsSuccess)
                    {
                        // Breaking keeps the failing record in result so it reaches the base
                        // ProcessRecord. Instances after the failure are not attempted.
                        break;
                    }

                    // The server's copy is written rather than the input, so fields the server
                    // fills in appear in the output. The base WriteObject also applies client-side
                    // time conversion.
                    this.WriteObject(newServiceInstance);
                    // The same instance is also traced as text to the snap-in log, which does not
                    // depend on verbose output being enabled.
                    SnapInBaseLog.TraceMsg("{0}", newServiceInstance.AsString());
                }
            }

            // This is Success when nothing failed, and otherwise the first failing record.
            return result;
        }
    }
}
