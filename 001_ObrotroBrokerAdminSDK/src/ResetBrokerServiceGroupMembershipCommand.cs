using Obrotro.Fma.Sdk.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Runtime.Serialization;
using System.Reflection;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Removes the existing service group association for the database.
    /// </summary>
    [Cmdlet(VerbsCommon.Reset, CmdletNouns.BrokerServiceGroupMembership)]
    public class ResetBrokerServiceGroupMembershipCommand : LoggingCmdletBase
    {
        /// <summary>
        /// The service instance  to remove from a service group.
        /// Note the [ValidateNotNull] attribute.  This forces PowerShell to automatically generate a terminating error
        /// in the event the a user passes a null parameter using named parameter binding.  Exceptions are not thrown for
        /// null parameters, and for positional parameter binding terminating errors are automatically generated.
        /// Named parameter binding, therefore, is the only one for which a programmer should test for null.  I.e.
        /// throw an ArgumentNullException if it is null, not for any other form of binding.
        /// See: http://msdn.microsoft.com/en-us/library/ms229001.aspx, for reference.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, Position = (int)Position.Target1)]
        [ValidateNotNull]
        public PSObject[] ConfigServiceInstance { get; set; }

        // Used to collect the entire pipeline of service instances before we start calling the service.
        List<ServiceInstance> services;

        protected override void BeginProcessing()
        {
            base.BeginProcessing();

            // The list is created here so the pipeline input gathered in DoProcessRecord can be
            // sent in a single service call in EndProcessing.
            this.services = new List<ServiceInstance>();
        }

        protected override void DoProcessRecord()
        {
            ErrorRecord error = null;

            try
            {

                // Iterate through each of the Configuration Service instances, converting them to native objects with reflection.  
                // These objects will then be passed to the server API.  A downside of reflection is that it is relatively slow.
                IEnumerable<PSMemberInfoCollection<PSPropertyInfo>> DesktopBrokerProperties
                    = this.ConfigServiceInstance.Select(delegate(PSObject csi) { return csi.Properties; });
                foreach (PSMemberInfoCollection<PSPropertyInfo> properties in DesktopBrokerProperties)
                {
                    ServiceInstance serviceInstance = new ServiceInstance();
                    foreach (PropertyInfo info in typeof(ServiceInstance).GetProperties())
                    {
                        // We only want to support the properties on the ServiceInstance object which are marked as data members
                        if (properties.Match(info.Name).Count > 0
                            && properties[info.Name].Value != null
                            && info.GetCustomAttributes(false).Any(attr => attr is DataMemberAttribute))
                        {
                            // Only primitive, string and Guid values are assigned directly. Other
                            // types are skipped because SetValue would throw on a deserialized
                            // PSObject value.
                            if (info.PropertyType.IsPrimitive
                                || info.PropertyType == typeof(string)
                                || info.PropertyType == typeof(Guid))
                            {
                                info.SetValue(serviceInstance, properties[info.Name].Value, null);
                            }
                        }
                    }
                    this.services.Add(serviceInstance);
                }
            }
            catch (Exception ex)
            {
                error = SdkErrorRecordForException(ex);
            }

            // Errors are thrown outside the catch block, so a conversion failure stops the whole
            // pipeline and nothing is sent to the service.
            if (error != null)
            {
                this.ThrowTerminatingError(error);
            }
        }

        protected override void EndProcessing()
        {
            // The service runs only after every pipeline record has been collected.
            this.CallProxy();

            base.EndProcessing();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            ErrorRecord error = null;

            // Empty input is a terminating error instead of a call that does nothing.
            if (this.services.Count == 0)
            {
                error = new SdkErrorRecord(SdkErrorId.NoSuitableServiceInstanceErrorId, ErrorCategory.InvalidData, null, null);
            }
            else
            {
                try
                {
                    ReturnRecord result = proxy.ResetServiceGroupMembership(this.services.ToArray(), this.LoggingId);
                    if (!result.IsSuccess)
                    {
                        error = this.ErrorRecordForReturnRecord(result);
                    }
                }
                catch (Exception exception)
                {
                    error = this.SdkErrorRecordForException(exception);
                }
            }
            if (error != null)
            {
                this.ThrowTerminatingError(error);
            }
        }
    }
}
