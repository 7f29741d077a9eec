/*
 * Name formats used by IComputerName: ComputerNameFormat picks the computer-name form to return,
 * and ExtendedNameFormat picks how the directory names the computer object.
 */
using Obrotro.Fma.Sdk.DirectoryServices;

namespace Obrotro.Fma.Sdk
{
    public enum ComputerNameFormat
    {
        NetBios,
        DnsHostName,
        DnsDomain,
        DnsFullyQualified,
        PhysicalNetBios,
        PhysicalDnsHostName,
        PhysicalDnsDomain,
        PhysicalDnsFullyQualified
    }

    // ReSharper disable InconsistentNaming
    public enum ExtendedNameFormat
    {
        /// <summary>
        /// The values are explicit and skip 4, 5 and 11, so a member's number is not its position.
        /// </summary>
        NameUnknown = 0,
        NameFullyQualifiedDn = 1,
        NameSamCompatible = 2,
        NameDisplay = 3,
        NameUniqueId = 6,
        NameCanonical = 7,
        NameUserPrincipal = 8,
        NameCanonicalEx = 9,
        NameServicePrincipal = 10,
        NameDnsDomain = 12
    }
    // ReSharper restore InconsistentNaming
}
