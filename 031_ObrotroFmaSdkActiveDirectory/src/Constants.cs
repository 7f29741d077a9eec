/*
 * Holds the constants shared by the Active Directory code: the LDAP path prefix, LDAP attribute
 * names, common and schema class names, keyword strings, registry key paths, and numeric
 * group-type flags and error codes. ActiveDirectoryProvider joins LdapPrefix with binding strings
 * and passes the attribute names to RefreshCache and to property lookups.
 */
namespace Obrotro.Fma.Sdk.ActiveDirectory
{
    using System.Linq;
    using System.Security.Principal;
    using Microsoft.Win32;

    public class Constants
    {
        public const string LdapPrefix = "LDAP://";

        /// <summary>
        /// ADSI Constants from DSSCHEMA.H
        /// </summary>
        public const string OrganizationalUnitSchemaClassName = "organizationalUnit";
        public const string FarmScpCommonName = "CN=Farm SCP";
        public const string ScpSchemaClassName = "serviceConnectionPoint";
        public const string ServersGroupCommonName = "CN=Controllers";
        public const string GroupSchemaClassName = "group";
        public const string RegistrationServicesCommonName = "CN=RegistrationServices";
        public const string ContainerSchemaClassName = "container";

        /// <summary>
        /// To be deleted component level constants
        /// </summary>
        public const string SamAccountName = "sAMAccountName";
        public const string DnsHostName = "dNSHostName";
        /// <summary>
        /// FindAttributesForComputerSid reads this value allowing null, because it can come back as
        /// one string or as an object array.
        /// </summary>
        public const string ServicePrincipalName = "servicePrincipalName";
        /// <summary>
        /// FindObjectSid passes this attribute's value to the SecurityIdentifier constructor as a
        /// byte array, starting at offset 0.
        /// </summary>
        public const string SidProperty = "objectSid";
        public const string GroupType = "groupType";
        public const string OUPropertyName = "ou";
        public const string XenDesktopGuidKeyword = "54AFB4D3-4736-881E-421C4DA1EAAC";
        public const string XenDesktopKeyword = "XenDesktop";
        public const string FarmKeywordPrefix = "XDFarm:";
        public const string ObrotroVendorGuidKeyword = "CC071D3E-773B-A7C1-BC8979313FAE";
        public const string ObrotroKeyword = "Obrotro Systems Inc";
        public const string DesktopServerGuidKeyword = "0A1988B8-9B6F-4CA0-BBA4-6C7BD4D020B4";
        public const string ControllersGroupName = "Controllers";
        public const string ServersContainerName = "RegistrationServices";
        public const string ControllerScpClassName = "DDCRegistrar";
        public const string DNProperty = "distinguishedName";
        public const string NameProperty = "name";
        public const string IsCriticalSystemObject = "isCriticalSystemObject";

        public const string ObjectClassPropertyName = "objectClass";
        public const string DomainObjectClass = "domain";
        /// <summary>
        /// FindObjectGuid caches this attribute but returns DirectoryEntry.Guid.
        /// </summary>
        public const string ObjectGuidPropertyName = "objectGuid";
        public const string UrlPropertyName = "url";
        public const string ServiceDnsNamePropertyName = "serviceDnsName";
        public const string MemberPropertyName = "member";
        public const string KeywordsPropertyName = "keywords";
        public const string ServiceClassNamePropertyName = "serviceClassName";
        public const string ObjectClassGroup = "group";

        /// <summary>
        /// FindParentCanonicalName cuts the value at its last slash that does not follow a
        /// backslash, so "a.b/OU1/PC1" gives "a.b/OU1".
        /// </summary>
        public const string CanonicalNameProperty = "canonicalName";

        /// <summary>
        /// Deleteable constants
        /// </summary>
        public const string ServersGroupGuidValue = "ControllersGroupGuid";
        /// <summary>
        /// Each registry setting has a path under Software and a matching one under
        /// Software\Policies.
        /// </summary>
        public const string ServersGroupKeyPath = @"Software\Obrotro\ADConfig";
        public const string ServersGroupPolicyKeyPath = @"Software\Policies\Obrotro\ADConfig";
        public const string ListOfDDCsKeyPath = @"Software\Obrotro\VirtualDesktopAgent\ListOfDDCs";
        public const string ListOfDDCsPolicyKeyPath = @"Software\Policies\Obrotro\VirtualDesktopAgent\ListOfDDCs";

        /// <summary>
        /// Error mapping 
        /// </summary>
        public const int ObjectAlreadyExists = unchecked((int)0x80071392);

        /// <summary>
        /// Group types
        /// </summary>
        public const int GlobalSecurityGroupType = unchecked((int)0x80000002);
        public const int GlobalGroupType = 0x00000002;
        public const int LocalGroupType = 0x00000004;
        public const int LocalSecurityGroupType = unchecked((int)0x80000004);
        /// <summary>
        /// OR-ing this high bit with GlobalGroupType (2) gives GlobalSecurityGroupType, and OR-ing
        /// it with LocalGroupType (4) gives LocalSecurityGroupType. The unchecked casts let these
        /// values fit in a signed int, where they are negative.
        /// </summary>
        public const int SecurityEnabled = unchecked((int)0x80000000);

        /// <summary>
        /// Other constants
        /// </summary>
        public const int DomainNotExistOrCannotBeContacted = unchecked((int)0x8007054B);
    }
}
