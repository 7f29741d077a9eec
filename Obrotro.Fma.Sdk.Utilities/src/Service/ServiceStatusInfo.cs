using System.Collections.Generic;

namespace Obrotro.Fma.Sdk.Utilities.Service
{
    /// <summary>
    /// What Get-*ServiceStatus, Set-*DBConnection and Test-*DBConnection write: the service's status
    /// and the details it gave with it.
    /// </summary>
    public class ServiceStatusInfo
    {
        public ServiceStatusInfo(string serviceStatus, IDictionary<string, string> extraInfo)
        {
            this.ServiceStatus = serviceStatus;
            this.ExtraInfo = extraInfo == null ? new Dictionary<string, string>() : new Dictionary<string, string>(extraInfo);
        }

        public string ServiceStatus { get; private set; }

        public Dictionary<string, string> ExtraInfo { get; private set; }

        public override string ToString()
        {
            return this.ServiceStatus;
        }
    }
}
