using Obrotro.DeliveryServices.CloudServices.Interfaces;

namespace Obrotro.StoreFrontConfiguration.Interfaces
{
    /// <summary>
    /// The tenant of a hosted (cloud) store. It is registered only in a hosted deployment.
    /// </summary>
    public interface ICloudCustomer
    {
        /// <summary>The host name under which the tenant's store is reached.</summary>
        string StoreFrontDomain { get; }

        /// <summary>The tenant's own look of the web site, loaded by ICloudCustomerClient.GetAsync.</summary>
        ICloudUserStyle UserStyle { get; }

        /// <summary>The tenant's web site preferences.</summary>
        ICloudCustomerPreferences Preferences { get; }

        /// <summary>The URL of the tenant's authentication service at the given path.</summary>
        string GetAuthServiceEndpoint(string path);
    }

    /// <summary>
    /// A hosted tenant's preferences for its web site.
    /// </summary>
    public interface ICloudCustomerPreferences
    {
        /// <summary>Whether the site starts the user's desktop on its own after sign-in.</summary>
        bool AutoLaunchDesktopEnabled { get; }
    }
}
