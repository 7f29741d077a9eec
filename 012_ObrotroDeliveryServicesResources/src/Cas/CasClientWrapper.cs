/*
 * Requests a CAS ticket for one device and turns the CAS enablement reply into a
 * RequestCasTicketResponse. It refuses the request when CAS is disabled in
 * CasConfigurationManager. Otherwise it builds ticket parameters from the configured customer id,
 * store URL and the caller's identity claims. It then sends them through whatever
 * ICasServiceClient the service locator supplies. A reply with status OK becomes a success
 * response carrying event-hub details. Any other status becomes an error response carrying the CAS
 * error details. Exceptions thrown inside the request are traced and rethrown to the caller.
 */
using System;
using System.IdentityModel;
using System.Net;
using System.Threading.Tasks;
using Obrotro.DeliveryServices.CloudUtilities.CloudHttpClients.Models.Cas;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.DeliveryServices.CloudUtilities.CloudHttpClients.ApiClients;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.ResourcesCommon.Wing.Cas.Messages;
using System.Security.Principal;
using Obrotro.DeliveryServices.Security.Claims.Specializations;

namespace Obrotro.DeliveryServices.ResourcesCommon.Wing.Cas
{
    public class CasClientWrapper
    {
        public async Task<RequestCasTicketResponse> ObtainCasTicketAsync(string deviceId, Tracer tracer, IClaimsPrincipal claimsPrincipal)
        {
            // This check runs before the null-argument checks, so a disabled configuration yields
            // BadRequestException even when deviceId or claimsPrincipal is null.
            if (!CasConfigurationManager.IsCasEnabled)
            {
                tracer.WriteError(Tracer.FormatSupportMessage("An attempt was made to obtain a Obrotro Analytics token but CAS configuration was found within the roaming service's web.config file. Validate the CAS configuration."));
                throw new BadRequestException(deviceId);
            }

            // These argument exceptions are thrown outside the try block, so they reach the caller
            // without the "Failed to obtain a CAS ticket" trace.
            if (deviceId == null) throw new ArgumentNullException(nameof(deviceId));
            if (claimsPrincipal == null) throw new ArgumentNullException(nameof(claimsPrincipal));

            try
            {
                tracer.WriteInformation(Tracer.FormatSupportMessage("A Obrotro Analytics authentication token has been requested for Device ID: " + deviceId + "."));
                // The SID and the e-mail both come from the first security-identifier claim. When
                // the principal has no such claim, both are null while logon_name still comes from
                // the identity name.
                var casParams = new CcCasTicketParams
                {
                    companyId = CasConfigurationManager.CasConfig.CustomerId,
                    ctx_user = new CcCasTicketCtxUserParams
                    {
                        logon_name = ((IIdentity)claimsPrincipal).Name,
                        sid = claimsPrincipal.FirstSecurityIdentifierClaim()?.User(),
                        email = claimsPrincipal.FirstSecurityIdentifierClaim()?.GetUpn()
                    },
                    storeUrl = CasConfigurationManager.StoreUrl,
                    deviceId = deviceId
                };

                tracer.WriteVerbose("[CasClientWrapper] Getting CAS enablement configuration data for Device ID: {0} from URL: {1}", deviceId, CasConfigurationManager.CasConfig?.EnablementService);

                // The enablement service URL from configuration is the target. The client is
                // resolved from the service locator on every call, so the result depends on which
                // ICasServiceClient implementation is registered.
                var enablementResult = await ServiceLocation.GetInstance<ICasServiceClient>().GetEnablementConfigurationDataAsync(CasConfigurationManager.CasConfig.EnablementService, casParams).ConfigureAwait(false);

                // Only HttpStatusCode.OK counts as success. The customer id, event-hub token,
                // endpoint and expiry are copied directly from EnablementConfiguration.
                if (enablementResult.CasStatusCode == HttpStatusCode.OK)
                {
                    tracer.WriteInformation(Tracer.FormatSupportMessage("A Obrotro Analytics authentication token has been successfully requested for Devide ID: " + deviceId + "."));

                    return new RequestCasTicketResponse
                    {
                        Status = RequestCasTicketResponse.TicketStatus.success,
                        CustomerId = enablementResult.EnablementConfiguration.CwcCustomerId,
                        EventHubToken = enablementResult.EnablementConfiguration.EventHubToken,
                        EventHubEndpoint = enablementResult.EnablementConfiguration.EventHubEndpoint,
                        Expiry = enablementResult.EnablementConfiguration.EventHubExpiry
                    };
                }

                tracer.WriteError(Tracer.FormatSupportMessage($"Failed to provide Obrotro Analytics token for Device ID {deviceId}. Result code from CAS {enablementResult.CasStatusCode}. Verify CAS configuration and connectivity."));

                // Every non-OK status maps to the fixed error id STF_CAS_BACKEND_FAILURE. The
                // message and CAS error code are taken from EnablementError.
                return new RequestCasTicketResponse
                {
                    Status = RequestCasTicketResponse.TicketStatus.error,
                    ErrorId = "STF_CAS_BACKEND_FAILURE",
                    ErrorMessage = enablementResult.EnablementError.ErrorMessage,
                    CasErrorCode = enablementResult.EnablementError.ErrorCode
                };
            }
            catch (Exception e)
            {
                // Only the exception message is traced. The original exception is rethrown
                // unchanged so callers can retry or report it.
                tracer.WriteError("Failed to obtain a CAS ticket {0}", e.Message);
                throw;
            }
        }
    }
}
