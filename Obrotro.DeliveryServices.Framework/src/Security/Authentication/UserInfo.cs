using System;
using System.Runtime.Serialization;
using Obrotro.DeliveryServices.Security.Authentication.Exceptions;

namespace Obrotro.DeliveryServices.Security.Authentication
{
    /// <summary>
    /// A user as the authenticators see it: a domain user (DOMAIN\user, or a bare name in a given or default
    /// domain) or a user principal name (user@suffix), with the password and what the back end found.
    /// </summary>
    [DataContract]
    public class UserInfo
    {
        private static readonly char[] ForbiddenDomainCharacters = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string UpnSuffix { get; set; }

        [DataMember]
        public bool IsDomainUserName { get; set; }

        [DataMember]
        public bool IsUserPrincipalName { get; set; }

        /// <summary>DOMAIN\user for a domain user, user@suffix for a user principal name.</summary>
        [DataMember]
        public string UserIdentity { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public bool PasswordExpired { get; set; }

        [DataMember]
        public string[] Groups { get; set; }

        [DataMember]
        public string UserSecurityIdentifier { get; set; }

        /// <summary>
        /// Parses what the user typed. "DOMAIN\user" names its domain; "user@suffix" is a user principal name; a
        /// bare name takes the domain given, else the default domain.
        /// </summary>
        /// <exception cref="BlankUsernameException">The user name is empty.</exception>
        /// <exception cref="InvalidCredentialsFormatException">A part is empty or repeated, or a user principal name is required and not given.</exception>
        /// <exception cref="MissingDomainException">A bare name with no domain and no default domain.</exception>
        /// <exception cref="InvalidDomainException">The domain holds a character a domain name cannot hold.</exception>
        public static UserInfo Parse(string username, string domain, string defaultDomain, string password, bool requireUserPrincipalName)
        {
            if (string.IsNullOrWhiteSpace(username))
            {
                throw new BlankUsernameException();
            }

            var info = new UserInfo { Password = password };
            username = username.Trim();
            int slash = username.IndexOf('\\');
            int at = username.IndexOf('@');
            if (slash >= 0)
            {
                string[] parts = username.Split('\\');
                if (parts.Length != 2 || parts[0].Length == 0 || parts[1].Length == 0 || at >= 0)
                {
                    throw new InvalidCredentialsFormatException();
                }

                info.Domain = parts[0];
                info.Username = parts[1];
            }
            else if (at >= 0)
            {
                string[] parts = username.Split('@');
                if (parts.Length != 2 || parts[0].Length == 0 || parts[1].Length == 0)
                {
                    throw new InvalidCredentialsFormatException();
                }

                info.Username = parts[0];
                info.UpnSuffix = parts[1];
                info.IsUserPrincipalName = true;
                info.UserIdentity = username;
                return info;
            }
            else
            {
                info.Username = username;
                info.Domain = !string.IsNullOrWhiteSpace(domain) ? domain.Trim() : defaultDomain;
                if (string.IsNullOrWhiteSpace(info.Domain))
                {
                    throw new MissingDomainException();
                }
            }

            if (requireUserPrincipalName)
            {
                throw new InvalidCredentialsFormatException();
            }

            if (info.Domain.IndexOfAny(ForbiddenDomainCharacters) >= 0)
            {
                throw new InvalidDomainException(info.Domain);
            }

            info.IsDomainUserName = true;
            info.UserIdentity = info.Domain + "\\" + info.Username;
            return info;
        }
    }
}
