namespace Obrotro.DelegatedAdmin.Sdk
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class PublishTypesClient : ClientBase<IPublishTypes>, IPublishTypes
    {
        public PublishTypesClient()
        {
        }

#if NETFRAMEWORK
        public PublishTypesClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public PublishTypesClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public PublishTypesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

#endif
        public PublishTypesClient(Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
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

        public DelegatedAdminStatus PublishStatus()
        {
            return base.Channel.PublishStatus();
        }

        public SdkTypeSize PublishValidationSizes()
        {
            return base.Channel.PublishValidationSizes();
        }
    }
}
