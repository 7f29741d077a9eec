/*
 * Implements the CAS client contract without contacting any service. Each of the three request
 * methods completes synchronously with a null result.
 */
using System.Threading.Tasks;
using Obrotro.DeliveryServices.CloudUtilities.CloudHttpClients.ApiClients;
using Obrotro.DeliveryServices.CloudUtilities.CloudHttpClients.Models.Cas;

namespace Obrotro.DeliveryServices.ResourcesCommon.Wing.Cas
{
    public class AbsentCasServiceStub : ICasServiceClient
    {
        public Task<CcCasEnablementResult> GetEnablementConfigurationDataAsync(string requestUrl, CcCasTicketParams ticketParams)
        {
            return Task.FromResult<CcCasEnablementResult>(null);
        }

        public Task<CcCasRegistrationNotificationResult> SendRegistrationNotificationAsync(string url, CcCasRegistrationNotification registrationNotification)
        {
            return Task.FromResult<CcCasRegistrationNotificationResult>(null);
        }

        public Task<CcCasEventResult> SendCasEventWithPayloadAsync(string eventHubUrl, string eventHubToken, CcCasEventParams casEvent)
        {
            return Task.FromResult<CcCasEventResult>(null);
        }

        /// <summary>
        /// Always reports CAS as unavailable. Code that checks this first can skip the requests,
        /// whose results here are null.
        /// </summary>
        public bool IsCasAvailable()
        {
            return false;
        }
    }
}
