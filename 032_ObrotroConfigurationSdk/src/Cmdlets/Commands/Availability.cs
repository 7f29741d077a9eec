namespace Obrotro.Configuration.Sdk.Cmdlets.Commands {
    /// <summary>
    /// Represents the availability of configuration service instance.
    /// </summary>
    public enum Availability {
        /// <summary>
        /// Unknown is first, so it is zero and the default for an unassigned field.
        /// </summary>
        Unknown,
        Responding,
        NotResponding,
        BadBindingType,
    }
}
