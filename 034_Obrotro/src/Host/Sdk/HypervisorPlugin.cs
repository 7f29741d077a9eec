/*
 * Data contract describing a hypervisor plugin: its connection type, display name, factory name
 * and cloud flag. It is displayed by its display name.
 */
namespace Obrotro.Host.Sdk
{
    using System.Runtime.Serialization;
    using Obrotro.Host.Sdk.Cmdlets;
    
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel", Name="HypervisorPlugin")]
    public class HypervisorPlugin
    {
        [DataMember]
        public ConnectionType ConnectionType { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string PluginFactoryName { get; set; }

        [DataMember]
        public bool UsesCloudInfrastructure { get; set; }

        public override string ToString()
        {
            return this.DisplayName;
        }
    }
}
