namespace Obrotro.Fma.Sdk.ActiveDirectory
{
    /// <summary>
    /// How the domain information is found and kept: handed to <see cref="ObjectDetailsProvider.Initialize"/>
    /// by the service that uses this library.
    /// </summary>
    public interface IDomainInfoSettings
    {
        /// <summary>
        /// The domain whose trusts are walked; it must be set.
        /// </summary>
        string TrustedDomainName { get; }

        /// <summary>
        /// True to open a new Domain object for each use instead of keeping one.
        /// </summary>
        bool DisableDomainCaching { get; }

        /// <summary>
        /// True to record only the trusted domain, with no background search of its trusts.
        /// </summary>
        bool DisableAutomaticDomainTrustSearch { get; }

        /// <summary>
        /// Minutes between refreshes of the trust information; zero or less never refreshes.
        /// </summary>
        int RefreshIntervalMins { get; }

        /// <summary>
        /// The most domains recorded at the same time.
        /// </summary>
        int MaxThreads { get; }
    }
}
