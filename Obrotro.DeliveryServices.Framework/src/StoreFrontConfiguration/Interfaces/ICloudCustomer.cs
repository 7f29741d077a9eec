namespace Obrotro.StoreFrontConfiguration.Interfaces
{
    /// <summary>
    /// The tenant of a hosted (cloud) store. It is registered only in a hosted deployment.
    /// </summary>
    public interface ICloudCustomer
    {
        /// <summary>The host name under which the tenant's store is reached.</summary>
        string StoreFrontDomain { get; }

        /// <summary>The URL of the tenant's authentication service at the given path.</summary>
        string GetAuthServiceEndpoint(string path);
    }
}
