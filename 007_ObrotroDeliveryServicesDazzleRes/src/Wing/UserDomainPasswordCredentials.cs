namespace com.obrotro.authentication.tokens
{
    /// <summary>
    /// A user name (domain\user or UPN) with its password.
    /// </summary>
    public class UserDomainPasswordCredentials
    {
        public UserDomainPasswordCredentials(string userName, string password)
        {
            this.UserName = userName;
            this.Password = password;
        }

        public string UserName { get; private set; }

        public string Password { get; private set; }
    }
}
