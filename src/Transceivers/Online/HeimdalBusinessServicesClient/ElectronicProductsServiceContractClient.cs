namespace Transceivers.Online.HeimdalBusinessServicesClient
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ElectronicProductsServiceContractClient : System.ServiceModel.ClientBase<IElectronicProductsServiceContract>, IElectronicProductsServiceContract
    {
        
        /**
         * Constructor that uses the default endpoint configuration
         */
        public ElectronicProductsServiceContractClient() { }

        /**
         * Constructor that uses the endpoint configuration <endpointConfigurationName>
         */
        public ElectronicProductsServiceContractClient(string endpointConfigurationName) :
                base(endpointConfigurationName) { }
        
        public ElectronicProductsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public ElectronicProductsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public ElectronicProductsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) { }
        
        
        public OnlineSOs.Entities.ElectronicProductSO GetElectronicProductByID(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductByIDServerMessage msg)
        {
            return base.Channel.GetElectronicProductByID(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicProductSO> GetElectronicProductByIDAsync(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductByIDServerMessage msg)
        {
            return base.Channel.GetElectronicProductByIDAsync(msg);
        }
    }
}
