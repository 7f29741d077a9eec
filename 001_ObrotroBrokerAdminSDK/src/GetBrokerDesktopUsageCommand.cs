/*
 * Defines the Get-BrokerDesktopUsage cmdlet, whose output is declared as DesktopUsage records. Its
 * only own logic is the remote operation name, and everything else comes from
 * AdvancedGetCmdletBase. All four parameters are optional and belong to the single Filter set,
 * which is also the default. Each carries FilterParameterAttribute.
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
    [global::System.Management.Automation.OutputTypeAttribute(new System.Type[] {typeof(DesktopUsage)})]
    [global::System.Management.Automation.CmdletAttribute("Get", "BrokerDesktopUsage", DefaultParameterSetName="Filter")]
    public class GetBrokerDesktopUsageCommand : AdvancedGetCmdletBase {
        
        protected override string RemoteOperationName {
            get {
                return "GetDesktopUsage";
            }
        }
        
        // Unlike DesktopGroupName in the app-disk cmdlet, this parameter has no Position, so it
        // must be given by name.
        [global::System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [global::Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute()]
        public string DesktopGroupName {
            get;
            set;
        }
        
        [global::System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [global::Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute()]
        public int DesktopGroupUid {
            get;
            set;
        }
        
        // InUse is a plain int, so an omitted value reads as 0; the property alone does not tell
        // that apart from asking for 0.
        [global::System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [global::Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute()]
        public int InUse {
            get;
            set;
        }
        
        // DateTime is a value type, so it holds DateTime.MinValue when unbound. String arguments
        // are converted to DateTime by PowerShell parameter binding.
        [global::System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [global::Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute()]
        public System.DateTime Timestamp {
            get;
            set;
        }
    }
}
