namespace Obrotro.Configuration.Sdk
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PublishTypesClient : System.ServiceModel.ClientBase<IPublishTypes>, IPublishTypes
    {
        
        public PublishTypesClient()
        {
        }
        
#if NETFRAMEWORK
        public PublishTypesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public PublishTypesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public PublishTypesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
#endif
        public PublishTypesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public ReturnCode PublishReturnCode()
        {
            return base.Channel.PublishReturnCode();
        }

        public ScriptTypes PublishScriptTypes()
        {
            return base.Channel.PublishScriptTypes();
        }
        
        public Service PublishService()
        {
            return base.Channel.PublishService();
        }
        
        public ConfigurationStatus PublishStatus()
        {
            return base.Channel.PublishStatus();
        }
    }
}
