/*
 * Builds Windows account names and security identifiers inside private adapters that implement the
 * SDK interfaces. Both adapters derive from Win32IdentityReference, which implements Value,
 * Translate, IsValidTargetType and ToString once, against the framework IdentityReference that
 * each subclass returns through Reference. Only this factory can unwrap a SID again, through the
 * internal Identifier property.
 */
using System;
using System.Security.Principal;

namespace Obrotro.Fma.Sdk
{
    internal class Win32NTAccountSidFactory : INTAccountSidFactory
    {
        public INTAccount BuildNTAccount(string name)
        {
            return new Win32NTAccount(new NTAccount(name));
        }

        public INTAccount BuildNTAccount(string domainName, string name)
        {
            return new Win32NTAccount(new NTAccount(domainName, name));
        }

        public ISecurityIdentifier BuildSecurityIdentifier(string sddlForm)
        {
            return new Win32SecurityIdentifier(new SecurityIdentifier(sddlForm));
        }

        public ISecurityIdentifier BuildSecurityIdentifier(WellKnownSidType sidType, ISecurityIdentifier domainSid)
        {
            // The domain SID must be this factory's own adapter. A non-null foreign implementation
            // throws ArgumentException, while null goes on to the framework constructor as a null
            // domain SID.
            var winDomainSid = domainSid as Win32SecurityIdentifier;
            if (winDomainSid == null && domainSid != null)
                throw new ArgumentException("Domain sid is not abstraction", "domainSid");
            if (domainSid == null)
                return new Win32SecurityIdentifier(new SecurityIdentifier(sidType, null));
            return new Win32SecurityIdentifier(new SecurityIdentifier(sidType, winDomainSid.Identifier));
        }

        private abstract class Win32IdentityReference : IIdentityReference
        {
            /// <summary>
            /// The framework object that every shared member delegates to; each subclass returns
            /// the account or SID it stored at construction.
            /// </summary>
            protected abstract IdentityReference Reference { get; }

            public string Value
            {
                get { return Reference.Value; }
            }

            public IIdentityReference Translate(Type targetType)
            {
                // Only NTAccount and SecurityIdentifier targets are supported: each framework
                // result is wrapped in the matching adapter, and any other type throws
                // ArgumentException.
                if (targetType == typeof(NTAccount))
                    return new Win32NTAccount(Reference.Translate(targetType) as NTAccount);
                if (targetType == typeof(SecurityIdentifier))
                    return new Win32SecurityIdentifier(Reference.Translate(targetType) as SecurityIdentifier);
                throw new ArgumentException("Unsupported target type", "targetType");
            }

            public bool IsValidTargetType(Type targetType)
            {
                return Reference.IsValidTargetType(targetType);
            }

            public override string ToString()
            {
                return Reference.ToString();
            }
        }

        private class Win32NTAccount : Win32IdentityReference, INTAccount
        {
            public Win32NTAccount(NTAccount account)
            {
                Account = account;
            }

            protected override IdentityReference Reference
            {
                get { return Account; }
            }

            private NTAccount Account { get; set; }
        }

        private class Win32SecurityIdentifier : Win32IdentityReference, ISecurityIdentifier
        {
            public Win32SecurityIdentifier(SecurityIdentifier identifier)
            {
                Identifier = identifier;
            }

            /// <summary>
            /// Internal so that BuildSecurityIdentifier can pass the underlying SID to the
            /// framework constructor; the setter is private, so the value is fixed at construction.
            /// </summary>
            internal SecurityIdentifier Identifier { get; private set; }

            protected override IdentityReference Reference
            {
                get { return Identifier; }
            }
        }
    }
}
