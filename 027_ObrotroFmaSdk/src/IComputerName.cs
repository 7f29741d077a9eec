using System.Collections.Generic;

namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// Represents a computer as several names
    /// </summary>
    public interface IComputerName
    {
        /// <summary>
        /// The name used for this computer when online.
        /// <para>eg guest12</para>
        /// </summary>
        string LogicalComputerName { get; }

        /// <summary>
        /// The name used for this computer in active directory.
        /// </summary>
        string ComputerDistinguishedName { get; }

        /// <summary>
        /// The name of the active directory domain this machine is in.
        /// </summary>
        string ActiveDirectoryDomain { get; }

        /// <summary>
        /// Returns the device's current machine name and NetBIOS domain
        /// using the NetBIOS names of these properties.
        /// </summary>
        /// <returns>A key-value pair where the key is the machine name and
        /// the value is the NetBIOS Domain.</returns>
        KeyValuePair<string, string> EvaluateMachineNetBiosDomain();

        /// <summary>
        /// Provides option to return a computer name in a variety of formats.
        /// </summary>
        /// <param name="format">The required name format of teh returned computer name.</param>
        /// <returns>The computer name in the requested format</returns>
        string ComputerNameByFormat(ComputerNameFormat format);

        /// <summary>
        /// Returns this computer name as AD understands it in the specified format.
        /// </summary>
        /// <param name="format">The "name" format to return.</param>
        string GetComputerObjectName(ExtendedNameFormat format);
    }
}
