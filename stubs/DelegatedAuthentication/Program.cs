// Stand-in for the delegated explicit (user name and password) and delegated Kerberos sign-in services, which run
// on the domain's servers. It serves both contracts over basic HTTP on 127.0.0.1 (/explicit and /kerberos) and
// checks the user list file it is given: one user a line, "DOMAIN\user upn password [sid]"; '#' starts a comment.
// A certificate (smart card sign-in) signs in the user its UPN names, or else its subject's CN (DOMAIN\user or upn).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using Obrotro.DeliveryServices.Authentication.Explicit.Delegated;
using Obrotro.DeliveryServices.Authentication.Kerberos.Delegated;
using Obrotro.DeliveryServices.Security.Authentication;

namespace DelegatedAuthentication
{
    public class User
    {
        public string Identity;
        public string Upn;
        public string Password;
        public string Sid;
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Service : IDelegatedExplicitAuthenticator, IDelegatedKerberosAuthenticator
    {
        /// <summary>ERROR_LOGON_FAILURE: unknown user name or bad password.</summary>
        private const int LogonFailure = 1326;

        private readonly List<User> users;

        public Service(List<User> users)
        {
            this.users = users;
        }

        private User Find(string identityOrUpn)
        {
            lock (this.users)
            {
                return this.users.FirstOrDefault(u => string.Equals(u.Identity, identityOrUpn, StringComparison.OrdinalIgnoreCase)
                                                      || string.Equals(u.Upn, identityOrUpn, StringComparison.OrdinalIgnoreCase));
            }
        }

        private User Find(UserInfo userInfo)
        {
            return userInfo == null ? null : this.Find(userInfo.UserIdentity);
        }

        private static UserInfo Resolved(UserInfo given, User user)
        {
            given.UserSecurityIdentifier = user.Sid;
            // Each signed-in user gets the SID from the users file (null when the line has no
            // fourth field) and an empty group list.
            given.Groups = new string[0];
            return given;
        }

        public AuthenticationResult Authenticate(UserInfo userInfo, bool obtainExpiryInformation)
        {
            var user = this.Find(userInfo);
            Console.WriteLine("explicit Authenticate {0}: {1}", userInfo == null ? null : userInfo.UserIdentity, user != null && user.Password == userInfo.Password ? "ok" : "refused");
            if (user == null || user.Password != userInfo.Password)
            {
                return new AuthenticationResult { AuthenticationStatus = AuthenticationStatus.InvalidCredentials, UserInfo = userInfo, WindowsErrorCode = LogonFailure };
            }

            return new AuthenticationResult
            {
                AuthenticationStatus = AuthenticationStatus.AuthenticationOk,
                UserInfo = Resolved(userInfo, user),
                PasswordInfo = new UserPasswordInfo { CanChangePassword = true }
            };
        }

        public UnlockAccountResult UnlockAccount(UserInfo userInfo)
        {
            // No lock state is kept: a user in the list always unlocks with Success, and an
            // unknown one always gets Failed.
            return new UnlockAccountResult { UnlockAccountStatus = this.Find(userInfo) != null ? UnlockAccountStatus.Success : UnlockAccountStatus.Failed, UserInfo = userInfo };
        }

        public ChangePasswordResult ChangePassword(UserInfo userInfo, string oldPassword, string newPassword)
        {
            var user = this.Find(userInfo);
            if (user == null || user.Password != oldPassword)
            {
                return new ChangePasswordResult { ChangePasswordStatus = ChangePasswordStatus.UserAuthenticationFailed, UserInfo = userInfo };
            }

            // The new password is held only in memory and the users file is never rewritten, so a
            // restart brings back the password from the file.
            user.Password = newPassword;
            return new ChangePasswordResult { ChangePasswordStatus = ChangePasswordStatus.Success, UserInfo = userInfo };
        }

        public ChangePasswordResult ResetPassword(UserInfo userInfo, string newPassword)
        {
            var user = this.Find(userInfo);
            if (user == null)
            {
                return new ChangePasswordResult { ChangePasswordStatus = ChangePasswordStatus.PasswordResetFailed, UserInfo = userInfo };
            }

            user.Password = newPassword;
            return new ChangePasswordResult { ChangePasswordStatus = ChangePasswordStatus.Success, UserInfo = userInfo };
        }

        public AuthenticationResult Authenticate(string userPrincipalName, string clientRealm)
        {
            var user = this.Find(userPrincipalName);
            Console.WriteLine("kerberos Authenticate {0}: {1}", userPrincipalName, user != null ? "ok" : "refused");
            if (user == null)
            {
                return new AuthenticationResult { AuthenticationStatus = AuthenticationStatus.InvalidCredentials, UserInfo = new UserInfo { UserIdentity = userPrincipalName }, WindowsErrorCode = LogonFailure };
            }

            string[] parts = user.Identity.Split('\\');
            var info = new UserInfo { UserIdentity = user.Identity, Domain = parts[0], Username = parts[1], IsDomainUserName = true };
            return new AuthenticationResult { AuthenticationStatus = AuthenticationStatus.AuthenticationOk, UserInfo = Resolved(info, user) };
        }

        /// <summary>Signs in the user the certificate names: its UPN (subject alternative name), else its subject's CN.</summary>
        public AuthenticationResult AuthenticateCertificate(byte[] userCertificate)
        {
            var certificate = new X509Certificate2(userCertificate);
            string upn = certificate.GetNameInfo(X509NameType.UpnName, false);
            return this.Authenticate(string.IsNullOrEmpty(upn) ? certificate.GetNameInfo(X509NameType.SimpleName, false) : upn, null);
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            string usersFile = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i].TrimStart('-'))
                {
                    case "port": port = int.Parse(args[i + 1]); break;
                    case "users": usersFile = args[i + 1]; break;
                }
            }

            if (port <= 0 || usersFile == null)
            {
                Console.Error.WriteLine("usage: DelegatedAuthentication.exe --port N --users <file>");
                return 2;
            }

            var users = File.ReadAllLines(usersFile)
                .Select(l => l.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(f => f.Length >= 3)
                .Select(f => new User { Identity = f[0], Upn = f[1], Password = f[2], Sid = f.Length > 3 ? f[3] : null })
                .ToList();

            var host = new ServiceHost(new Service(users), new Uri(string.Format("http://127.0.0.1:{0}/", port)));
            // Mono's WCF listens on every address (http://*:port/) unless host names compare exactly; so would the help page.
            host.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageEnabled = false;
            host.AddServiceEndpoint(typeof(IDelegatedExplicitAuthenticator), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, "explicit");
            host.AddServiceEndpoint(typeof(IDelegatedKerberosAuthenticator), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, "kerberos");
            host.Open();
            Console.WriteLine("DelegatedAuthentication: {0} users on http://127.0.0.1:{1}/explicit and /kerberos", users.Count, port);

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.WaitOne();
            host.Close();
            return 0;
        }
    }
}
