using System;

namespace Obrotro.Fma.Sdk.Utilities.Service
{
    /// <summary>
    /// The registration states of a service in which a local administrator is let through
    /// (IDelegatedAdminProvider.DemandPermission). No caller in the repository names a state.
    /// </summary>
    [Flags]
    public enum ServiceRegistrationStates
    {
        None = 0,
    }
}
