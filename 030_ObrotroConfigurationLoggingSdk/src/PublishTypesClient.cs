namespace Obrotro.ConfigurationLogging.Sdk
{
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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

        public ConfigurationLoggingStatus PublishService()
        {
            return base.Channel.PublishService();
        }
    }
}
