namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministratorResellerServiceContractClient : System.ServiceModel.ClientBase<IAdministratorResellerServiceContract>, IAdministratorResellerServiceContract {
        
        public AdministratorResellerServiceContractClient() {
        }
        
        public AdministratorResellerServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorResellerServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorResellerServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorResellerServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int SetResellerField(OnlineSOs.Messages.Resellers.SetResellerFieldServerMessage msg) {
            return base.Channel.SetResellerField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetResellerFieldAsync(OnlineSOs.Messages.Resellers.SetResellerFieldServerMessage msg) {
            return base.Channel.SetResellerFieldAsync(msg);
        }
    }
}
