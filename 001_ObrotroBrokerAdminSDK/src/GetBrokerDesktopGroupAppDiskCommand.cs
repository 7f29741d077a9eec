/*
 * Defines the Get-BrokerDesktopGroupAppDisk PowerShell cmdlet, whose output is declared as
 * DesktopGroupAppDisk objects. Its only logic of its own is the remote operation name it
 * overrides, and the rest comes from AdvancedGetCmdletBase. Every parameter is optional, sits in
 * the Filter parameter set and carries FilterParameterAttribute. Filter is also the default set,
 * so running the cmdlet with no arguments is valid.
 */
using System;
using System.Management.Automation;
using System.ServiceModel;
using Obrotro.Fma.ServiceCommon.Contracts.Filtering;
using Obrotro.Fma.Sdk.Client;
using Obrotro.Fma.Sdk.Filtering;
using Obrotro.Fma.Sdk.Invocation;
using Obrotro.Fma.Sdk.SelectionValidators;
using Obrotro.Logging;

namespace Obrotro.Broker.Admin.SDK {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [global::System.Management.Automation.OutputTypeAttribute(new System.Type[] {typeof(DesktopGroupAppDisk)})]
    [global::System.Management.Automation.CmdletAttribute("Get", "BrokerDesktopGroupAppDisk", DefaultParameterSetName="Filter")]
    public class GetBrokerDesktopGroupAppDiskCommand : AdvancedGetCmdletBase {
        
        // Override required by AdvancedGetCmdletBase; the returned string names the remote
        // operation for this cmdlet.
        protected override string RemoteOperationName {
            get {
                return "GetDesktopGroupAppDisk";
            }
        }
        
        // Position=1 lets the group name be passed without its parameter name, for example
        // Get-BrokerDesktopGroupAppDisk 'Sales'.
        [global::System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter", Position=1)]
        [global::Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute()]
        public string DesktopGroupName {
            get;
            set;
        }
        
        // Guid is a value type, so when this parameter is not bound it holds Guid.Empty. The
        // property alone cannot tell an omitted parameter from an explicit empty Guid.
        [global::System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [global::Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute()]
        public System.Guid AppDiskUid {
            get;
            set;
        }
        
        // Nullable, so an omitted value reads as null rather than as the enum's default member.
        [global::System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [global::Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute()]
        public Nullable<AppDnaCompatibility> AppDnaCompatibility {
            get;
            set;
        }
        
        // As with AppDiskUid, an unbound value reads as 0, the same as an explicit 0.
        [global::System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [global::Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute()]
        public int DesktopGroupUid {
            get;
            set;
        }
    }
}
