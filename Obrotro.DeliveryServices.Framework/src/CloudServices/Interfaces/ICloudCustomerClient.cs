using System.Threading.Tasks;
using Obrotro.StoreFrontConfiguration.Interfaces;

namespace Obrotro.DeliveryServices.CloudServices.Interfaces
{
    /// <summary>
    /// Reads a hosted tenant's data (its user style and preferences) from the cloud services into the tenant's
    /// ICloudCustomer, for the host name the tenant's site is reached under. Registered only in a hosted deployment.
    /// </summary>
    public interface ICloudCustomerClient
    {
        Task GetAsync(string hostName, ICloudCustomer customer, IFeatureCanary featureCanary);
    }

    /// <summary>
    /// The cloud services' staged roll-out of features, which a cloud call may pass on; optional.
    /// </summary>
    public interface IFeatureCanary
    {
    }

    /// <summary>
    /// A hosted tenant's own look of the web site: its colours, from which CloudUserStyleGenerator makes the
    /// site's style sheet. A null value leaves the site's own style.
    /// </summary>
    public interface ICloudUserStyle
    {
        string HeaderBackgroundColor { get; }

        string HeaderForegroundColor { get; }

        string LinkColor { get; }
    }
}
