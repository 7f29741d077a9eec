namespace Obrotro.Host.Sdk
{
    using System;
    using System.Runtime.Serialization;

    #region Enum Type Definitions
    /// <summary>
    /// Defines hosting connection types.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ConnectionType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public enum ConnectionType
    {

        /// <summary>
        /// XenServer deployment
        /// </summary>
        [EnumMember()]
        XenServer,

        /// <summary>
        /// Microsoft System Center Virtual Machine Manager deployment
        /// </summary>
        [EnumMember()]
        SCVMM,

        /// <summary>
        /// Vmware VirtualCenter Server deployment
        /// </summary>
        [EnumMember()]
        VCenter,

        /// <summary>
        /// Custom deployment
        /// </summary>
        [EnumMember()]
        Custom,

        /// <summary>
        /// Amazon Web services deployment
        /// </summary>
        [EnumMember()]
        AWS,
        
        /// <summary>
        /// Obrotro CloudPlatform deployment
        /// </summary>
        [EnumMember()]
        CloudPlatform
    }

    #endregion Enum Type Definitions
}
