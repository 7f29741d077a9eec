namespace Obrotro.DeliveryServices.Security.Authentication.Configuration
{
    /// <summary>
    /// How the authentication service reports and logs: whether account errors are hidden from the user, whether
    /// federated-authentication evidence is collected, and how much it logs.
    /// </summary>
    public class AuthenticationSettings
    {
        public enum LogLevel
        {
            Normal,
            Verbose
        }

        public bool HideAccountErrors { get; set; }

        public bool CollectFasEvidence { get; set; }

        public LogLevel LoggingLevel { get; set; }
    }
}
