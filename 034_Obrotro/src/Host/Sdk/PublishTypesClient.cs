#pragma warning disable 1591

namespace Obrotro.Host.Sdk {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PublishTypesClient : System.ServiceModel.ClientBase<IPublishTypes>, IPublishTypes {
        
        public PublishTypesClient() {
        }
        
#if NETFRAMEWORK
        public PublishTypesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PublishTypesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PublishTypesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
#endif
        public PublishTypesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ScopedObject PublishScopedObject() {
            return base.Channel.PublishScopedObject();
        }
        
        public ReturnCode PublishReturnCode() {
            return base.Channel.PublishReturnCode();
        }
        
        public ScriptTypes PublishScriptTypes() {
            return base.Channel.PublishScriptTypes();
        }
        
        public Service PublishService() {
            return base.Channel.PublishService();
        }
        
        public HostStatus PublishStatus() {
            return base.Channel.PublishStatus();
        }
        
        public HostingUnit PublishHostingUnit() {
            return base.Channel.PublishHostingUnit();
        }
        
        public HypervisorPlugin PublishHypervisorPlugin() {
            return base.Channel.PublishHypervisorPlugin();
        }
        
        public HypervisorObject PublishHypervisorObject() {
            return base.Channel.PublishHypervisorObject();
        }
        
        public HypervisorConnection PublishHypervisorConnection() {
            return base.Channel.PublishHypervisorConnection();
        }
        
        public HypervisorVMObject PublishHypervisorVMObject() {
            return base.Channel.PublishHypervisorVMObject();
        }
    }
}
