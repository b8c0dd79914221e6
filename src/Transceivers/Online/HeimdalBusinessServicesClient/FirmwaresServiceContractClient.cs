namespace Transceivers.Online.HeimdalBusinessServicesClient
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FirmwaresServiceContractClient : System.ServiceModel.ClientBase<IFirmwaresServiceContract>, IFirmwaresServiceContract
    {
        
        /**
         * Constructor that uses the default endpoint configuration
         */
        public FirmwaresServiceContractClient() { }

        /**
         * Constructor that uses the endpoint configuration <endpointConfigurationName>
         */
        public FirmwaresServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) { }
        
        public FirmwaresServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public FirmwaresServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public FirmwaresServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) { }
        
        
        public OnlineSOs.Entities.FirmwareSO GetFirmwareByID(OnlineSOs.Messages.Firmwares.GetFirmwareByIDServerMessage msg)
        {
            return base.Channel.GetFirmwareByID(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.Entities.FirmwareSO> GetFirmwareByIDAsync(OnlineSOs.Messages.Firmwares.GetFirmwareByIDServerMessage msg)
        {
            return base.Channel.GetFirmwareByIDAsync(msg);
        }
    }
}
