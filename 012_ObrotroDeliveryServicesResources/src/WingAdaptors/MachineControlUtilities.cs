/*
 * Turns power-off and desktop-assignment requests for a single resource into result objects rather
 * than exceptions. Each public operation first checks the resource's enabled flag and the relevant
 * capability, then asks the resource for its MPSDesktopControl. If a control is returned, the
 * operation calls it and sorts whatever it throws into an unavailable or failed result. Error ids
 * come from a nested XmlClientException when one is present, otherwise from a
 * TransactionStatusException translated through one of two static lookup tables. PowerOffAllAsync
 * runs PowerOffAsync over many resources and reduces the outcomes to one result. The class only
 * reads its static tables and tracer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using com.obrotro.wing;
using com.obrotro.wing.core;
using com.obrotro.wing.core.mpssource;
using com.obrotro.wing.types;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.ResourcesCommon.Models;
using Obrotro.DeliveryServices.ResourcesCommon.Models.DesktopAssignment;
using Obrotro.DeliveryServices.ResourcesCommon.Models.MachinePowerOff;
using Obrotro.DeliveryServices.WING.Adaptors;
using Obrotro.DeliveryServices.CoreUtilities;

using InternalAPI.MPSSourceApi;
using PublicAPI.WingAPI;
using com.obrotro.wing.core.xmlclient.types;

namespace Obrotro.DeliveryServices.ResourcesCommon.Wing.WingAdaptors
{
    public static class MachineControlUtilities
    {
        /// <summary>
        /// Shared tracer for every failure path. Power-off catch blocks log at information level
        /// and assignment catch blocks at verbose level, while the transaction helpers add support
        /// messages at information or error level.
        /// </summary>
        private static readonly Tracer Tracer = TraceHelper.Tracer;

        // Mapping of error ids from CVAD -> StoreFront
        private static readonly Dictionary<string, string> MACHINE_POWER_OFF_STATUS_EXCEPTION_MAPPED_ERROR_IDS =
            new Dictionary<string, string>()
            {
                { "CharlotteErrorUnspecified", "unspecified" },
                { "WorkstationInMaintenancePowerOff", "in-maintenance-mode" },
                { "NoMachineFoundForUser", "no-machine" },
                { "OperationNotSupported", "not-supported" },
                { "OperationInProgress", "operation-in-progress" },
                { "ServerTimedOut", "timed-out" },
                { "WorkspaceControlNotTrusted", "not-trusted" },
                { "unspecified", "unspecified" }
            };

        // Mapping of error ids from CVAD -> StoreFront
        private static readonly Dictionary<string, string> ASSIGN_DESKTOP_STATUS_EXCEPTION_MAPPED_ERROR_IDS =
            new Dictionary<string, string>()
            {
                { "CharlotteErrorUnspecified", "unspecified" },
                { "unspecified", "unspecified" },
                { "NoAvailableWorkstation", "no-available-workstation" },
                { "ConnectionRefused", "connection-refused" },
                { "ResourceUnavailable", "resource-unavailable" }
            };

        //
        // Machine Power off
        //
        public static bool SupportsMachinePowerOff(Resource resource)
        {
            // Rely on a queried MPSDesktopControl to indicate support because of its applicability to RAL
            return GetDesktopControlForPowerOff(resource) != null;
        }

        /// <summary>
        /// Starts one PowerOffAsync per wrapped resource before awaiting any of them, so the calls
        /// run concurrently. ToArray makes every call happen once, here; a deferred Select would
        /// invoke PowerOffAsync again when the tasks are enumerated a second time below.
        /// </summary>
        public static async Task<MachinePowerOffResult> PowerOffAllAsync(
            IRequestWrapper requestWrapper,
            IList<ResourceWrapper> resources,
            MachinePowerOffSettings settings)
        {
            // Perform power off for each one in parallel and capture results
            var powerOffTasks =
                resources.Select(r => PowerOffAsync(requestWrapper, r.Resource, settings)).ToArray();

            // WhenAll rethrows if any task faulted. Since call failures become results, this
            // mainly happens through the argument checks, which an async method reports through
            // its task, for example a wrapper whose Resource is null. Once this completes, reading
            // Result below does not block.
            await Task.WhenAll(powerOffTasks);

            // Rank responses by their result type
            var powerOffResults =
                powerOffTasks.Select(t => t.Result).OrderBy(res => (int)res.PowerOffResultType).ToArray();

            // Take the first as the aggregate result
            var aggregateResult = powerOffResults.FirstOrDefault();
            // Results are sorted ascending by the numeric value of PowerOffResultType and the
            // first one is kept, so the lowest-valued outcome stands for the whole batch. For
            // example, outcomes with values 2, 0 and 1 yield the one with 0, and OrderBy keeps
            // input order for ties. An empty resource list returns FirstOrDefault's default.
            return aggregateResult;
        }

        /// <summary>
        /// Synchronous twin of PowerOffAsync with the same checks and the same exception ladder,
        /// clause for clause.
        /// </summary>
        public static MachinePowerOffResult PowerOff(
                IRequestWrapper request,
                Resource resource,
                MachinePowerOffSettings powerOffSettings)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            // Read before the try so that every catch block can name the resource in its trace.
            var resourceId = resource.GetId();

            var desktopControl = GetDesktopControlForPowerOff(resource);
            // Null means the resource is disabled, cannot power off, or returned no control. That
            // case is reported as unavailable without calling the controller.
            if (desktopControl == null)
            {
                return MachinePowerOffResult.CreateUnavailable();
            }

            try
            {
                // Power off api will throw according to its execution, capture relevant exceptions and report accordingly
                desktopControl.powerOff(request.Context);
                // Success here only means that powerOff returned without throwing.
                return MachinePowerOffResult.CreateSuccessful();
            }
            catch (com.obrotro.wing.AccessTokenException accessTokenException)
            {
                // The workspace is not correctly validated in Delivery Controller to perform this action
                string xmlErrorId = GetMachinePowerOffErrorId(accessTokenException);

                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} due to security problem: {1}", resourceId, accessTokenException.Message);

                // Security failures count as unavailable. The id comes from a nested
                // XmlClientException or a mapped TransactionStatusException, and may be null.
                var result = MachinePowerOffResult.CreateUnavailable();
                result.XmlErrorId = xmlErrorId;
                return result;
            }
            catch (com.obrotro.wing.SourceIOException farmException)
            {
                // Failure to connect to an infrastructure from farm
                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} due to farm failure: {1}", resourceId, farmException.Message);

                string errorId;
                // Only the inner exception is examined for an id, and the helper always produces a
                // failed result, never an unavailable one.
                var result = GetResultFromTransactionStatusException(farmException.InnerException, out errorId);
                result.XmlErrorId = errorId;
                return result;
            }
            catch (com.obrotro.wing.DesktopUnavailableException desktopUnavailableException)
            {
                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} as unavailable: {1}", resourceId, desktopUnavailableException.Message);

                string errorId;
                // Handled like the farm case: the inner exception decides the id and the outcome
                // is failed.
                var result = GetResultFromTransactionStatusException(desktopUnavailableException.InnerException, out errorId);
                result.XmlErrorId = errorId;
                return result;
            }
            catch (com.obrotro.wing.ResourceUnavailableException resourceUnavailableException)
            {
                string xmlErrorId = GetMachinePowerOffErrorId(resourceUnavailableException);

                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} as unavailable: {1}", resourceId, resourceUnavailableException.Message);

                // Unlike the desktop-unavailable case, this gives an unavailable result, and the
                // id is read from this exception and its nested ones rather than from its inner
                // exception alone.
                var result = MachinePowerOffResult.CreateUnavailable();
                result.XmlErrorId = xmlErrorId;
                return result;
            }
            catch (com.obrotro.wing.NoSuchResourceException nsre)
            {
                string xmlErrorId = GetMachinePowerOffErrorId(nsre);

                // This resource unavailable - are signalled the same
                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} as missing/deleted/not-allowed: {1}", resourceId, nsre.Message);

                // A missing, deleted or disallowed resource is reported exactly like an
                // unavailable one.
                var result = MachinePowerOffResult.CreateUnavailable();
                result.XmlErrorId = xmlErrorId;
                return result;
            }
            catch (Exception e)
            {
                // No information on  the result for these things yet
                string xmlErrorId = GetMachinePowerOffErrorId(e);

                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} duie to unexpected error: {1}", resourceId, e.Message);
                // Anything else becomes a failed result. Its id is null unless the exception or
                // one nested in it carries one; for example, a bare InvalidOperationException
                // yields null.
                var badResult = MachinePowerOffResult.CreateFailed(xmlErrorId);
                badResult.XmlErrorId = xmlErrorId;
                return badResult;
            }
        }

        /// <summary>
        /// Same flow as PowerOff, but it awaits powerOffAsync. Because the method is async, a null
        /// request or resource surfaces as a faulted task when it is awaited, not at the call.
        /// </summary>
        public static async Task<MachinePowerOffResult> PowerOffAsync(
                IRequestWrapper request,
                Resource resource,
                MachinePowerOffSettings powerOffSettings)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            var resourceId = resource.GetId();

            var desktopControl = GetDesktopControlForPowerOff(resource);
            if (desktopControl == null)
            {
                return MachinePowerOffResult.CreateUnavailable();
            }

            try
            {
                // Power off api will throw according to its execution, capture relevant exceptions and report accordingly
                await desktopControl.powerOffAsync(request.Context);
                // Exceptions from the awaited call reach the catch blocks below just as they do in
                // the synchronous version.
                return MachinePowerOffResult.CreateSuccessful();
            }
            catch (com.obrotro.wing.AccessTokenException accessTokenException)
            {
                // The workspace is not correctly validated in Delivery Controller to perform this action
                string xmlErrorId = GetMachinePowerOffErrorId(accessTokenException);

                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} due to security problem: {1}", resourceId, accessTokenException.Message);

                var result = MachinePowerOffResult.CreateUnavailable();
                result.XmlErrorId = xmlErrorId;
                return result;
            }
            catch (com.obrotro.wing.SourceIOException farmException)
            {
                // Failure to connect to an infrastructure from farm
                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} due to farm failure: {1}", resourceId, farmException.Message);

                string errorId;
                // Again only the inner exception is inspected for a status id, and the outcome is
                // failed.
                var result = GetResultFromTransactionStatusException(farmException.InnerException, out errorId);
                result.XmlErrorId = errorId;
                return result;
            }
            catch (com.obrotro.wing.DesktopUnavailableException desktopUnavailableException)
            {
                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} as unavailable: {1}", resourceId, desktopUnavailableException.Message);

                string errorId;
                var result = GetResultFromTransactionStatusException(desktopUnavailableException.InnerException, out errorId);
                result.XmlErrorId = errorId;
                return result;
            }
            catch (com.obrotro.wing.ResourceUnavailableException resourceUnavailableException)
            {
                string xmlErrorId = GetMachinePowerOffErrorId(resourceUnavailableException);

                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} as unavailable: {1}", resourceId, resourceUnavailableException.Message);

                var result = MachinePowerOffResult.CreateUnavailable();
                result.XmlErrorId = xmlErrorId;
                return result;
            }
            catch (com.obrotro.wing.NoSuchResourceException nsre)
            {
                string xmlErrorId = GetMachinePowerOffErrorId(nsre);

                // This resource unavailable - are signalled the same
                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} as missing/deleted/not-allowed: {1}", resourceId, nsre.Message);

                var result = MachinePowerOffResult.CreateUnavailable();
                result.XmlErrorId = xmlErrorId;
                return result;
            }
            catch (Exception e)
            {
                // No information on  the result for these things yet
                string xmlErrorId = GetMachinePowerOffErrorId(e);

                Tracer.WriteInformation("Failed to perform poweroff operation on resource {0} duie to unexpected error: {1}", resourceId, e.Message);
                var badResult = MachinePowerOffResult.CreateFailed(xmlErrorId);
                badResult.XmlErrorId = xmlErrorId;
                return badResult;
            }
        }

        /// <summary>
        /// Maps the inner exception of a farm or desktop-unavailable failure to a failed result and
        /// returns the derived id through errorId. A non-null id is logged at information level as
        /// a status reported by the controller. A null id is logged at error level as unexpected,
        /// pointing to connectivity or configuration.
        /// </summary>
        private static MachinePowerOffResult GetResultFromTransactionStatusException(
            Exception exception,
            out string errorId)
        {
            errorId = GetMachinePowerOffErrorId(exception);

            // Special handling as the StatusException may be the farms status rather than nessisarily sf failure
            if (errorId != null)
            {
                Tracer.WriteInformation(Tracer.FormatSupportMessage("A machine power off operation failed, CVAD reported the status as '" + errorId + "'. The resulting error is " + exception.Message + ". Check CVAD tracing for underlying cause."));
                Tracer.WriteInformation("Machine power off operation failed. {0}", exception);
            }
            else
            {
                Tracer.WriteError(Tracer.FormatSupportMessage("A machine power off operation failed with an unexpected CVAD transaction error. " + exception?.Message + ". Check connectivity and CVAD configuration."));
                Tracer.WriteError("Machine power off operation failed. {0}", exception);
            }

            // The result is failed in both branches; only the logging differs.
            MachinePowerOffResult result = MachinePowerOffResult.CreateFailed(errorId);
            return result;
        }

        private static string GetMachinePowerOffErrorId(Exception exception)
        {
            // The id a controller put on an XmlClientException anywhere in the chain wins. Only if
            // that is absent or null does the power-off table apply to a
            // TransactionStatusException, so an XmlClientException nested below a top-level status
            // exception still decides the id.
            return GetXmlErrorId(exception) ?? GetErrorId(exception, MACHINE_POWER_OFF_STATUS_EXCEPTION_MAPPED_ERROR_IDS);
        }

        /// <summary>
        /// Gets the XmlErrorID that the CVAD Delivery controller put in the StatusCode if available
        /// and returns null otherwise.
        /// </summary>
        /// <param name="exception">Check Exception with nested exceptions for an XmlClientException</param>
        /// <returns>The XmlErrorId string or null</returns>
        private static string GetXmlErrorId(Exception exception)
        {
            var xmlClientException = exception.GetNestedExceptionOfType<XmlClientException>(includeSelf: true);
            if (xmlClientException == null)
            {
                return null;
            }
            // This id can itself be null, in which case GetMachinePowerOffErrorId still falls back
            // to the status table.
            return xmlClientException.XmlErrorId;
        }

        //
        // Desktop assignment
        //
        private static DesktopAssignmentResult GetDesktopAssignmentResultFromTransactionStatusException(
            Exception exception)
        {
            // Assignment ids come only from a TransactionStatusException and the assignment table,
            // with no XmlClientException lookup as power off has. For example, ErrorId
            // NoAvailableWorkstation becomes no-available-workstation.
            var errorId = GetErrorId(exception, ASSIGN_DESKTOP_STATUS_EXCEPTION_MAPPED_ERROR_IDS);

            if(errorId != null)
            {
                Tracer.WriteInformation(Tracer.FormatSupportMessage("A desktop assignment opertaion failed with a CVAD errorId: '" + errorId + "' from " + exception.Message + ". Check CVAD tracing for underlying cause."));
            }
            else
            {
                Tracer.WriteError(Tracer.FormatSupportMessage("A desktop assignment opertaion failed with an unexpected CVAD transaction exception: " + exception?.Message + ". Check connectivity and CVAD configuration."));
            }

            // Failed in both branches; a null id is passed on when the exception was not a
            // TransactionStatusException.
            var result = DesktopAssignmentResult.CreateFailed(errorId);
            return result;
        }


        //
        // General error id from CVAD
        //

        private static string GetErrorId(Exception exception, Dictionary<string, string> errorCodeDictionary)
        {
            // Only the exception itself is tested. A TransactionStatusException nested deeper in
            // the chain is not found and gives null.
            var statusException = exception as TransactionStatusException;
            if (statusException == null)
            {
                // No error id available
                return null;
            }

            // Known ids are translated through the given table, and the raw ErrorId is passed as
            // the fallback, so unknown ids pass through unchanged. For example, with the power-off
            // table ServerTimedOut becomes timed-out, while an unlisted SomethingElse stays
            // SomethingElse.
            var errorId = errorCodeDictionary.GetOrDefault(statusException.ErrorId, statusException.ErrorId);

            // Power off and assignment both reach this line, so the message is worded for machine
            // control in general.
            Tracer.WriteInformation(Tracer.FormatSupportMessage("A machine control operation failed with with the CVAD errorId: '" + errorId + "' (from underlying transaction errorId: '" + statusException.ErrorId + "'). Check the broker logs for the underlying cause."));
            return errorId;
        }

        //
        //  Amenability to power off based on a subset of resource attributes
        // 

        private static MPSDesktopControl GetDesktopControlForPowerOff(Resource resource)
        {
            // Capability flags are checked before a control is requested, so a disabled resource
            // never yields one.
            if (!IsPowerOffAllowed(resource))
            {
                return null;
            }

            // Whatever GetDesktopControl returns is passed back, so a null from it also reads as
            // unsupported to callers.
            return resource.GetDesktopControl();
        }

        /// <summary>
        /// Short-circuits on null, so a null resource is simply not allowed rather than causing an
        /// exception; SupportsMachinePowerOff(null) therefore returns false.
        /// </summary>
        private static bool IsPowerOffAllowed(Resource resource)
        {
            // Enforce explicitly the settings exposed
            return
                resource != null &&
                resource.GetEnabled() &&
                resource.GetDesktopCanPowerOff();
        }

        //
        //  Amenbaility to assignment based on a subset of resource attributes
        // 

        private static MPSDesktopControl GetDesktopControlForAssign(Resource resource)
        {
            if (!IsAssignAllowed(resource))
            {
                return null;
            }

            // As with power off, a null control from the resource means assignment is treated as
            // unavailable.
            return resource.GetDesktopControl();
        }

        /// <summary>
        /// Only assign-on-first-use desktops qualify. Any other assignment type, or a disabled or
        /// null resource, gives false.
        /// </summary>
        private static bool IsAssignAllowed(Resource resource)
        {
            // Enforce explicitly the settings exposed
            return
                resource != null &&
                resource.GetEnabled() &&
                resource.GetDesktopAssignmentType() == DesktopAssignmentType.ASSIGN_ON_FIRST_USE;
        }

        /// <summary>
        /// False for a null, disabled or non-assign-on-first-use resource, or when the resource
        /// returns no control.
        /// </summary>
        public static bool SupportsAssign(Resource resource)
        {
            // Rely on a queried MPSDesktopControl to indicate support because of its applicability to RAL
            return GetDesktopControlForAssign(resource) != null;
        }

        /// <summary>
        /// Follows PowerOff's structure, but returns the assigned machine name on success and logs
        /// at verbose level. It attaches an error id only in the farm and desktop-unavailable
        /// cases.
        /// </summary>
        public static DesktopAssignmentResult Assign(IRequestWrapper request, Resource resource, DesktopAssignmentSettings settings)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            var resourceId = resource.GetId();

            var desktopControl = GetDesktopControlForAssign(resource);
            if (desktopControl == null)
            {
                return DesktopAssignmentResult.CreateUnavailable();
            }

            try
            {
                // Assign api will throw according to its execution, capture relevant exceptions and report accordingly
                var assignedMachineName = desktopControl.assign(request.Context);
                // The name returned by assign is handed to the successful result unchanged.
                return DesktopAssignmentResult.CreateSuccessful(assignedMachineName);
            }
            catch (AccessTokenException accessTokenException)
            {
                // The workspace is not correctly validated in Delivery Controller to perform this action

                Tracer.WriteVerbose("Failed to perform assignment operation on resource {0} due to security problem: {1}", resourceId, accessTokenException);

                // Security failures here carry no error id, unlike the power-off path.
                return DesktopAssignmentResult.CreateUnavailable();
            }
            catch (com.obrotro.wing.SourceIOException farmException)
            {
                Tracer.WriteVerbose("Failed to perform assignment operation on resource {0} due to farm failure: {1}", resourceId, farmException);
                // Failed result whose id is mapped from the inner exception through the assignment
                // table.
                return GetDesktopAssignmentResultFromTransactionStatusException(farmException.InnerException);
            }
            catch (com.obrotro.wing.DesktopUnavailableException desktopUnavailableException)
            {
                Tracer.WriteVerbose("Failed to perform assignment operation on resource {0} as unavailable: {1}", resourceId, desktopUnavailableException);
                return GetDesktopAssignmentResultFromTransactionStatusException(desktopUnavailableException.InnerException);
            }
            catch (com.obrotro.wing.ResourceUnavailableException resourceUnavailableException)
            {
                Tracer.WriteVerbose("Failed to perform assignment operation on resource {0} as unavailable: {1}", resourceId, resourceUnavailableException);

                // Reported as unavailable with no id; the nested chain is not inspected here.
                return DesktopAssignmentResult.CreateUnavailable();
            }
            catch (com.obrotro.wing.NoSuchResourceException nsre)
            {
                // This resource unavailable - are signalled the same
                Tracer.WriteVerbose("Failed to perform assignment operation on resource {0} as missing/deleted/not-allowed: {1}", resourceId, nsre);

                // Treated the same as an unavailable resource.
                return DesktopAssignmentResult.CreateUnavailable();
            }
            catch (PublicAPI.WingAPI.DeviceInfoException deviceInfoException)
            {
                Tracer.WriteVerbose("Failed to perform assignment operation on resource {0} due to invalid client device info: {1}", resourceId, deviceInfoException);

                // Invalid client device info also counts as unavailable; power off has no separate
                // clause for this exception type.
                return DesktopAssignmentResult.CreateUnavailable();
            }
            catch (Exception e)
            {
                // No information on desktop result code for this things as yet
                Tracer.WriteVerbose("Failed to perform assignment operation on resource {0} due to unexpected error: {1}", resourceId, e);

                // Unexpected errors use the literal id unspecified, which is also the value both
                // tables give for unspecified controller errors.
                return DesktopAssignmentResult.CreateFailed("unspecified");
            }
        }
    }
}
