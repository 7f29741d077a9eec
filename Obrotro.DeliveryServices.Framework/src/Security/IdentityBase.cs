using System.Security.Principal;

namespace Obrotro.DeliveryServices.Security
{
    /// <summary>
    /// A plain identity: a name, how it was authenticated and whether it was.
    /// </summary>
    public class IdentityBase : IIdentity
    {
        public IdentityBase(string name, string authenticationType, bool authenticated)
        {
            this.Name = name;
            this.AuthenticationType = authenticationType;
            this.IsAuthenticated = authenticated;
        }

        public string Name { get; private set; }

        public string AuthenticationType { get; private set; }

        public bool IsAuthenticated { get; private set; }
    }
}
