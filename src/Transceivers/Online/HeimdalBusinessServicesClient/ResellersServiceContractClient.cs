namespace Transceivers.Online.HeimdalBusinessServicesClient
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ResellersServiceContractClient : System.ServiceModel.ClientBase<IResellersServiceContract>, IResellersServiceContract
    {
        
        /**
         * Constructor that uses the default endpoint configuration
         */
        public ResellersServiceContractClient() { }

        /**
         * Constructor that uses the endpoint configuration <endpointConfigurationName>
         */
        public ResellersServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) { }
        
        public ResellersServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public ResellersServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public ResellersServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) { }

        public OnlineSOs.Entities.ResellerSO GetResellerByID(OnlineSOs.Messages.Resellers.GetResellerByIDServerMessage msg)
        {
            return base.Channel.GetResellerByID(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.Entities.ResellerSO> GetResellerByIDAsync(OnlineSOs.Messages.Resellers.GetResellerByIDServerMessage msg)
        {
            return base.Channel.GetResellerByIDAsync(msg);
        }
    }
}
