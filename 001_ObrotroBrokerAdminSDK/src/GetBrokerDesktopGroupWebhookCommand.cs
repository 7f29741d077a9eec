/*
 * Defines the Get-BrokerDesktopGroupWebhook cmdlet, whose output is declared as
 * DesktopGroupWebhook objects, and whose only own behaviour is the overridden remote operation
 * name. Its parameters fall into two sets. UniqueId holds only the mandatory Uid. Filter, the
 * default, holds the optional Address, DesktopGroupName, DesktopGroupUid and OnEvent criteria.
 * Because the sets share no members, giving Uid selects UniqueId and rules out every other
 * parameter, while a call with no parameters resolves to Filter.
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
    [global::System.Management.Automation.OutputTypeAttribute(new System.Type[] {typeof(DesktopGroupWebhook)})]
    [global::System.Management.Automation.CmdletAttribute("Get", "BrokerDesktopGroupWebhook", DefaultParameterSetName="Filter")]
    public class GetBrokerDesktopGroupWebhookCommand : AdvancedGetCmdletBase {
        
        // Override required by the base class; the string names the remote operation used for this
        // cmdlet.
        protected override string RemoteOperationName {
            get {
                return "GetDesktopGroupWebhook";
            }
        }
        
        // Mandatory only within UniqueId. Because Uid is the only member of that set, supplying
        // it, as in -Uid 7, is what picks the set.
        [global::System.Management.Automation.ParameterAttribute(Mandatory=true, ParameterSetName="UniqueId")]
        [global::Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute()]
        public int Uid {
            get;
            set;
        }
        
        [global::System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [global::Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute()]
        public string Address {
            get;
            set;
        }
        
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
        
        [global::System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [global::Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute()]
        public WebhookTrigger OnEvent {
            get;
            set;
        }
    }
}
