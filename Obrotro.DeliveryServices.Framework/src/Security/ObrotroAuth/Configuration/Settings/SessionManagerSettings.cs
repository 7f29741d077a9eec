namespace Obrotro.DeliveryServices.Security.ObrotroAuth.Configuration.Settings
{
    /// <summary>
    /// Settings of the sign-in session manager. No part reads a member of it yet.
    /// </summary>
    public class SessionManagerSettings
    {
    }
}
